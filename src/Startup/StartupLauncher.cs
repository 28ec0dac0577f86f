/*
 * Starts the Windows Forms application only if no other process holds the named mutex. It then
 * sets process-wide rendering defaults, runs the StartupHelper call and blocks in the message loop
 * of MainForm until the form closes. Each small wrapper casts its object argument to the concrete
 * type it needs.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Localization;
using Startup2;

namespace Startup
{
	internal static class StartupLauncher
	{
		[STAThread]
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Main()
		{
			// initiallyOwned is false, so ownership comes only from the zero-timeout wait below,
			// which returns at once: true when acquired, false when another instance holds it.
			Mutex mutex = new Mutex(false,
			StringTable.P04V6YILE29(135354)) ;
			if (
			!
			WaitOneHandle(mutex, 0, false)
			)
			{
				// A second instance shows a message and exits before visual styles or the form are
				// touched.
				ShowMessage(
				StringTable.P04V6YILE29(135420),
				StringTable.P04V6YILE29(135454)) ;
				return ;
			}

			// Both calls must come before any window is created; SetCompatibleTextRenderingDefault
			// throws InvalidOperationException after that.
			ApplyVisualStyles() ;
			SetTextRenderingCompatibility(false) ;
			RunStartupChecks() ;
			RunMainForm(new Startup.MainForm()) ;
			// Keeps the mutex reachable until Application.Run returns, so it is not collected and
			// freed while the form is open.
			GC.KeepAlive(mutex) ;
		}

		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool WaitOneHandle(object handle, int timeout, bool exitContext)
		{
			// Throws InvalidCastException if handle is not a WaitHandle; on a mutex abandoned by
			// another thread it throws AbandonedMutexException.
			return ((WaitHandle)handle).WaitOne(
			timeout,
			exitContext
			) ;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption)
		{
			return KryptonMessageBox.Show(
			(string) text,
			(string) caption
			) ;
		}


		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplyVisualStyles()
		{
			Application.EnableVisualStyles() ;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextRenderingCompatibility(bool useCompatibleTextRendering)
		{
			Application.SetCompatibleTextRenderingDefault(
			useCompatibleTextRendering
			) ;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunStartupChecks()
		{
			StartupHelper.t5eYH85z25HFt() ;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunMainForm(object form)
		{
			Application.Run((Form) form) ;
		}
	}
}
