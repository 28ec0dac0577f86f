/*
 * Shows a small fixed tool window with one progress bar that advances by caller-given steps and
 * closes itself when the bar reaches its maximum. The constructor calls PrepareRuntime and then
 * InitializeComponent, which puts the bar inside a panel that fills the form. Every control access
 * goes through a static helper that casts the object-typed fields. Callers drive the form with
 * AdvanceProgress, which also updates the caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Localization;

namespace ProgressDialogs
{
	internal partial class ProgressForm : KryptonForm
	{
		/// <summary>
		/// Like the other fields, this is held as object, so a wrongly typed value fails only at a
		/// helper's cast.
		/// </summary>
		private object components;

		private object panel;

		private object progressBar;

		internal ProgressForm()
		{
			PrepareRuntime();
			components = null;
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			// Components are released only on managed disposal (disposing true), while the base
			// call runs in both cases.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			if (StringTable.EKBV6bsmKGk(1020))
			{
				return;
			}
			panel = new KryptonPanel();
			progressBar = new ProgressBar();
			BeginPanelInit(panel);
			SuspendControlLayout(panel);
			SuspendFormLayout(this);
			AddControl(GetControls(panel), progressBar);
			SetDock(panel, DockStyle.Fill);
			SetLocation(panel, new Point(0, 0));
			SetName(panel, StringTable.P04V6YILE29(129338));
			SetSize(panel, new Size(272, 41));
			SetTabIndex(panel, 0);
			SetLocation(progressBar, new Point(12, 12));
			SetName(progressBar, StringTable.P04V6YILE29(129368));
			SetSize(progressBar, new Size(248, 18));
			SetTabIndex(progressBar, 0);
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new Size(272, 41));
			SetControlBox(this, false);
			AddControl(GetFormControls(this), panel);
			SetFormBorderStyle(this, FormBorderStyle.FixedToolWindow);
			SetMaximizeBox(this, false);
			SetMinimizeBox(this, false);
			SetFormName(this, StringTable.P04V6YILE29(129382));
			SetShowIcon(this, false);
			SetShowInTaskbar(this, false);
			SetStartPosition(this, FormStartPosition.CenterParent);
			SetText(this, StringTable.P04V6YILE29(129398));
			EndPanelInit(panel);
			ResumeControlLayout(panel, false);
			ResumeFormLayout(this, false);
		}
		/// <summary>
		/// Sets the maximum and caption on every call, then moves the bar. Returns false for a zero
		/// or negative step without moving the bar, and false after filling and closing the form.
		/// Example with value 90 and maximum 100: step 5 gives 95 and true, while step 10 gives
		/// 100, closes the form and returns false.
		/// </summary>
		internal bool AdvanceProgress(int step, int maximum, string text)
		{
			// When StringTable.EKBV6bsmKGk(1024) is true, nothing changes and the caller is told
			// to continue.
			if (StringTable.EKBV6bsmKGk(1024))
			{
				return true;
			}
			SetProgressMaximum(progressBar, maximum);
			SetText(this, text);
			if (step <= 0)
			{
				return false;
			}
			// With >=, an exact hit also closes the form. An overshoot is clamped to the maximum,
			// because the bar rejects a value above its maximum.
			if (GetProgressValue(progressBar) + step >= GetProgressMaximum(progressBar))
			{
				SetProgressValue(progressBar, GetProgressMaximum(progressBar));
				CloseForm(this);
				return false;
			}
			SetProgressValue(progressBar, GetProgressValue(progressBar) + step);
			return true;
		}
		internal static void PrepareRuntime()
		{
			Startup2.StartupHelper.t5eYH85z25HFt();
		}
		/// <summary>
		/// The argument must implement IDisposable, and Dispose passes only non-null components.
		/// </summary>
		internal static void DisposeObject(object e)
		{
			((IDisposable)e).Dispose();
		}
		internal static void BeginPanelInit(object e)
		{
			((VisualPanel)e).BeginInit();
		}
		internal static void SuspendControlLayout(object e)
		{
			((Control)e).SuspendLayout();
		}
		internal static void SuspendFormLayout(object e)
		{
			((Control)e).SuspendLayout();
		}
		internal static object GetControls(object e)
		{
			return ((Control)e).Controls;
		}
		internal static void AddControl(object e, object o)
		{
			((Control.ControlCollection)e).Add((Control)o);
		}
		internal static void SetDock(object e, DockStyle o)
		{
			((Control)e).Dock = o;
		}
		internal static void SetLocation(object e, Point o)
		{
			((Control)e).Location = o;
		}
		internal static void SetName(object e, object o)
		{
			((Control)e).Name = (string)o;
		}
		internal static void SetSize(object e, Size o)
		{
			((Control)e).Size = o;
		}
		internal static void SetTabIndex(object e, int o)
		{
			((Control)e).TabIndex = o;
		}
		internal static void SetAutoScaleDimensions(object e, SizeF o)
		{
			((ContainerControl)e).AutoScaleDimensions = o;
		}
		internal static void SetAutoScaleMode(object e, AutoScaleMode o)
		{
			((ContainerControl)e).AutoScaleMode = o;
		}
		internal static void SetClientSize(object e, Size o)
		{
			((Form)e).ClientSize = o;
		}
		internal static void SetControlBox(object e, bool o)
		{
			((Form)e).ControlBox = o;
		}
		internal static object GetFormControls(object e)
		{
			return ((Control)e).Controls;
		}
		internal static void SetFormBorderStyle(object e, FormBorderStyle o)
		{
			((Form)e).FormBorderStyle = o;
		}
		internal static void SetMaximizeBox(object e, bool o)
		{
			((Form)e).MaximizeBox = o;
		}
		internal static void SetMinimizeBox(object e, bool o)
		{
			((Form)e).MinimizeBox = o;
		}
		internal static void SetFormName(object e, object o)
		{
			((Control)e).Name = (string)o;
		}
		internal static void SetShowIcon(object e, bool o)
		{
			((Form)e).ShowIcon = o;
		}
		internal static void SetShowInTaskbar(object e, bool o)
		{
			((Form)e).ShowInTaskbar = o;
		}
		internal static void SetStartPosition(object e, FormStartPosition o)
		{
			((Form)e).StartPosition = o;
		}
		internal static void SetText(object e, object o)
		{
			((Control)e).Text = (string)o;
		}
		internal static void EndPanelInit(object e)
		{
			((VisualPanel)e).EndInit();
		}
		internal static void ResumeControlLayout(object e, bool o)
		{
			((Control)e).ResumeLayout(o);
		}
		internal static void ResumeFormLayout(object e, bool o)
		{
			((Control)e).ResumeLayout(o);
		}
		internal static void SetProgressMaximum(object e, int o)
		{
			((ProgressBar)e).Maximum = o;
		}
		internal static int GetProgressValue(object e)
		{
			return ((ProgressBar)e).Value;
		}
		internal static int GetProgressMaximum(object e)
		{
			return ((ProgressBar)e).Maximum;
		}
		internal static void SetProgressValue(object e, int o)
		{
			((ProgressBar)e).Value = o;
		}
		internal static void CloseForm(object e)
		{
			((Form)e).Close();
		}
	}
}
