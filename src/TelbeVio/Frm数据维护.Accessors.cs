/*
 * Holds the handler that blocks one tab while the form is in repair mode, plus a set of static
 * one-line helpers. Each helper takes its targets as object, casts them to a concrete WinForms,
 * Krypton, XML, file-system or database-manager type, and performs a single member access or call.
 * Between them they cover form layout, XML settings, file copying and database maintenance calls.
 * A wrong runtime type in any argument raises InvalidCastException at the cast, before the wrapped
 * member runs. None of the helpers keep state; they read or change only the objects passed in.
 */
using System;
using System.IO;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Data.Connections;

namespace TelbeVio
{
	public partial class Frm数据维护 : KryptonForm
	{
		/// <summary>
		/// Runs when the main tab control is about to switch pages. It does nothing unless
		/// repairMode is true. In repair mode a move to the page at zero-based index 1, the second
		/// tab, is cancelled, so the current page stays selected. Moves to every other index are
		/// allowed.
		/// </summary>
		private void OnMainTabsSelecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{
			if (!repairMode) return;
			if (GetTabPageIndex(e) == 1) {
				SetCancel(e, true);
			}
		}

		internal static int GetTabPageIndex(object e) => ((System.Windows.Forms.TabControlCancelEventArgs)e).TabPageIndex;

		/// <summary>
		/// Casts to the CancelEventArgs base class, so it accepts TabControlCancelEventArgs and any
		/// other cancellable event args. Setting true stops the pending action.
		/// </summary>
		internal static void SetCancel(object e, bool o) => ((System.ComponentModel.CancelEventArgs)e).Cancel = o;

		internal static object GetStartupPath() => System.Windows.Forms.Application.StartupPath;

		/// <summary>
		/// string.Concat treats a null argument as an empty string, so concatenating a null with
		/// "a" yields "a" rather than throwing.
		/// </summary>
		internal static object ConcatTwo(object e, object o)
		{
			return string.Concat((string)e, (string)o);
		}

		internal static void LoadXmlDocument(object e, object o) => ((XmlDocument)e).Load((string)o);

		/// <summary>
		/// SelectSingleNode returns null when the XPath matches nothing, and GetNodeText or
		/// SetNodeText would then throw on that null.
		/// </summary>
		internal static object SelectXmlNode(object e, object o) => ((XmlNode)e).SelectSingleNode((string)o);

		internal static object GetNodeText(object e) => ((XmlNode)e).InnerText;

		/// <summary>
		/// Calls Equals on the first string, so a null first argument throws
		/// NullReferenceException. AreStringsEqual uses == instead, which treats two nulls as equal
		/// and never throws on null.
		/// </summary>
		internal static bool StringEquals(object e, object o) => ((string)e).Equals((string)o);

		/// <summary>
		/// Color.FromName does not throw on an unrecognised name. It returns a Color with that name
		/// whose ARGB components are all zero.
		/// </summary>
		internal static System.Drawing.Color ColorFromName(object e)
		{
			return System.Drawing.Color.FromName((string)e);
		}

		internal static void SetBackColor(object e, System.Drawing.Color o) => ((System.Windows.Forms.Control)e).BackColor = o;

		internal static object GetControlText(object e) => ((System.Windows.Forms.Control)e).Text;

		internal static bool AreStringsEqual(object e, object o)
		{
			return (string)e == (string)o;
		}

		/// <summary>
		/// Shows a Krypton message box with the first argument as text, the second as caption, and
		/// the given buttons and icon. It returns the button the user chose.
		/// </summary>
		internal static System.Windows.Forms.DialogResult ShowMessageBox(object e, object o, System.Windows.Forms.MessageBoxButtons p, System.Windows.Forms.MessageBoxIcon ad)
		{
			return KryptonMessageBox.Show((string)e, (string)o, p, ad);
		}

		internal static object CallGetStartupFilePath(object e)
		{
			return ((AppStartup.StartupPaths)e).GetStartupFilePath();
		}

		internal static bool FileExists(object e)
		{
			return File.Exists((string)e);
		}

		internal static bool DirectoryExists(object e)
		{
			return Directory.Exists((string)e);
		}

		/// <summary>
		/// Returns the DirectoryInfo. An existing directory is not an error, and missing parent
		/// directories are created as well.
		/// </summary>
		internal static object CreateDirectory(object e)
		{
			return Directory.CreateDirectory((string)e);
		}

		internal static void CallBackupDatabase(object e, object o) => ((SqlCeDatabaseManager)e).BackupDatabase((string)o);

		internal static object CallGetConfigValueB(object e) => ((AppStartup.StartupPaths)e).GetConfigValueB();

		internal static object ConcatThree(object e, object o, object p)
		{
			return string.Concat((string)e, (string)o, (string)p);
		}

		internal static void CallReleaseConnection(object e) => ((SqlCeDatabaseManager)e).ReleaseConnection();

		/// <summary>
		/// The bool is File.Copy's overwrite flag. When it is false and the destination exists,
		/// File.Copy throws IOException.
		/// </summary>
		internal static void CopyFile(object e, object o, bool p)
		{
			File.Copy((string)e, (string)o, p);
		}

		internal static int GetComboSelectedIndex(object e)
		{
			return ((KryptonComboBox)e).SelectedIndex;
		}

		/// <summary>
		/// Local time, not UTC. Callers that compare it with stored dates must use the same time
		/// zone.
		/// </summary>
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		internal static void CallArchiveOldRecords(object e, DateTime o) => ((SqlCeDatabaseManager)e).ArchiveOldRecords(o);

		/// <summary>
		/// Passes o as the only format argument, so only {0} can be used. For example, "{0} rows"
		/// with 5 gives "5 rows", while a {1} in the format throws FormatException.
		/// </summary>
		internal static object FormatString(object e, object o)
		{
			return string.Format((string)e, o);
		}

		internal static void CallExecuteStatement(object e, object o, object p) => ((SqlCeDatabaseManager)e).ExecuteStatement((string)o, (string)p);

		internal static void CallExecuteQuery(object e, object o) => ((SqlCeDatabaseManager)e).ExecuteQuery((string)o);

		internal static bool GetCheckBoxChecked(object e) => ((KryptonCheckBox)e).Checked;

		internal static void CallRepairDatabase(object e) => ((SqlCeDatabaseManager)e).RepairDatabase();

		internal static void CallShrinkDatabase(object e) => ((SqlCeDatabaseManager)e).ShrinkDatabase();

		/// <summary>
		/// Forwards four strings unchanged. Their meaning is defined by ExecuteFormatted in
		/// SqlCeDatabaseManager.
		/// </summary>
		internal static void CallExecuteFormatted(object e, object o, object p, object ad, object ae) => ((SqlCeDatabaseManager)e).ExecuteFormatted((string)o, (string)p, (string)ad, (string)ae);

		internal static void SetNodeText(object e, object o) => ((XmlNode)e).InnerText = (string)o;

		internal static void SaveXmlDocument(object e, object o) => ((XmlDocument)e).Save((string)o);

		internal static System.Windows.Forms.DialogResult ShowMessage(object e, object o)
		{
			return KryptonMessageBox.Show((string)e, (string)o);
		}

		internal static void SetFolderDialogDescription(object e, object o) => ((System.Windows.Forms.FolderBrowserDialog)e).Description = (string)o;

		internal static System.Windows.Forms.DialogResult ShowCommonDialog(object e) => ((System.Windows.Forms.CommonDialog)e).ShowDialog();

		internal static object GetSelectedPath(object e) => ((System.Windows.Forms.FolderBrowserDialog)e).SelectedPath;

		internal static void SetControlText(object e, object o) => ((System.Windows.Forms.Control)e).Text = (string)o;

		internal static void SetFileDialogTitle(object e, object o) => ((System.Windows.Forms.FileDialog)e).Title = (string)o;

		internal static void SetFileDialogFilter(object e, object o) => ((System.Windows.Forms.FileDialog)e).Filter = (string)o;

		internal static void SetFileDialogInitialDirectory(object e, object o) => ((System.Windows.Forms.FileDialog)e).InitialDirectory = (string)o;

		internal static object GetFileDialogFileName(object e) => ((System.Windows.Forms.FileDialog)e).FileName;

		/// <summary>
		/// Works for any IDisposable, such as the file and folder dialogs.
		/// </summary>
		internal static void DisposeObject(object e) => ((IDisposable)e).Dispose();

		/// <summary>
		/// Calls the protected Dispose(bool) overload, which is reachable here because this helper
		/// is inside the same class. Pass true when disposing managed resources explicitly.
		/// </summary>
		internal static void DisposeForm(object e, bool o) => ((Frm数据维护)e).Dispose(o);

		/// <summary>
		/// Convert.ToBoolean(string) accepts "True" or "False" in any case, with surrounding
		/// whitespace allowed. A null returns false, and any other text throws FormatException.
		/// </summary>
		internal static bool ToBoolean(object e)
		{
			return Convert.ToBoolean((string)e);
		}

		internal static void SetCheckBoxChecked(object e, bool o) => ((KryptonCheckBox)e).Checked = o;

		internal static void BeginInitPanel(object e) => ((VisualPanel)e).BeginInit();

		/// <summary>
		/// Behaves the same as SuspendPanelLayout; both cast to Control. Every suspend needs a
		/// matching ResumeLayout call.
		/// </summary>
		internal static void SuspendControlLayout(object e) => ((System.Windows.Forms.Control)e).SuspendLayout();

		internal static void BeginInitVisualControl(object e) => ((VisualControl)e).BeginInit();

		internal static object GetGroupBoxPanel(object e) => ((KryptonGroupBox)e).Panel;

		internal static void BeginInitComboBox(object e) => ((KryptonComboBox)e).BeginInit();

		internal static void SuspendPanelLayout(object e) => ((System.Windows.Forms.Control)e).SuspendLayout();

		internal static object GetControls(object e) => ((System.Windows.Forms.Control)e).Controls;

		/// <summary>
		/// ControlCollection.Add parents the control to the owner of the collection.
		/// </summary>
		internal static void AddControl(object e, object o) => ((System.Windows.Forms.Control.ControlCollection)e).Add((System.Windows.Forms.Control)o);

		internal static void SetDock(object e, System.Windows.Forms.DockStyle o) => ((System.Windows.Forms.Control)e).Dock = o;

		internal static void SetLocation(object e, System.Drawing.Point o) => ((System.Windows.Forms.Control)e).Location = o;

		internal static void SetName(object e, object o) => ((System.Windows.Forms.Control)e).Name = (string)o;

		internal static void SetSize(object e, System.Drawing.Size o) => ((System.Windows.Forms.Control)e).Size = o;

		internal static void SetTabIndex(object e, int o) => ((System.Windows.Forms.Control)e).TabIndex = o;

		/// <summary>
		/// Alpha is fixed at 255, so the colour is fully opaque. Each component must be 0 to 255,
		/// or FromArgb throws ArgumentException. For example, (0, 128, 255) gives an opaque blue.
		/// </summary>
		internal static System.Drawing.Color ColorFromRgb(int e, int o, int p)
		{
			return System.Drawing.Color.FromArgb(e, o, p);
		}

		internal static void SetArrowColor(object e, System.Drawing.Color o) => ((SkenuoBlocs.TabControlEx)e).ArrowColor = o;

		internal static void SetBaseColor(object e, System.Drawing.Color o) => ((SkenuoBlocs.TabControlEx)e).BaseColor = o;

		internal static void SetBorderColor(object e, System.Drawing.Color o) => ((SkenuoBlocs.TabControlEx)e).BorderColor = o;

		internal static void SetTabImageList(object e, object o) => ((System.Windows.Forms.TabControl)e).ImageList = (System.Windows.Forms.ImageList)o;

		/// <summary>
		/// Setting this during setup raises the Selecting event if the handler is already attached.
		/// OnMainTabsSelecting could then cancel a move to index 1 while repairMode is true.
		/// </summary>
		internal static void SetTabSelectedIndex(object e, int o) => ((System.Windows.Forms.TabControl)e).SelectedIndex = o;

		/// <summary>
		/// Adds the handler with +=. Calling this twice with the same delegate makes it run twice
		/// per selection change.
		/// </summary>
		internal static void AddSelectingHandler(object e, object o) => ((System.Windows.Forms.TabControl)e).Selecting += (System.Windows.Forms.TabControlCancelEventHandler)o;

		internal static void SetTabPageImageIndex(object e, int o) => ((System.Windows.Forms.TabPage)e).ImageIndex = o;

		internal static void SetTabPageLocation(object e, System.Drawing.Point o) => ((System.Windows.Forms.TabPage)e).Location = o;

		internal static void SetPadding(object e, System.Windows.Forms.Padding o) => ((System.Windows.Forms.Control)e).Padding = o;

		internal static void SetTabPageTabIndex(object e, int o) => ((System.Windows.Forms.TabPage)e).TabIndex = o;

		internal static void SetGroupBoxName(object e, object o) => ((KryptonGroupBox)e).Name = (string)o;

		/// <summary>
		/// Returns the group box's header values object, which SetHeading then casts to
		/// HeaderValuesBase.
		/// </summary>
		internal static object GetGroupBoxValues(object e) => ((KryptonGroupBox)e).Values;

		internal static void SetHeading(object e, object o) => ((HeaderValuesBase)e).Heading = (string)o;

		internal static object GetLabelValues(object e) => ((KryptonLabel)e).Values;

		internal static void SetLabelText(object e, object o) => ((LabelValues)e).Text = (string)o;

		internal static object GetTextBoxButtonSpecs(object e) => ((KryptonTextBox)e).ButtonSpecs;

		/// <summary>
		/// The argument must be a ButtonSpecAny array; a single spec or a list fails the cast.
		/// </summary>
		internal static void AddButtonSpecs(object e, object o) => ((ButtonSpecCollection<ButtonSpecAny>)e).AddRange((ButtonSpecAny[])o);

		internal static object GetResourceObject(object e, object o) => ((System.Resources.ResourceManager)e).GetObject((string)o);

		internal static void SetButtonSpecImage(object e, object o) => ((ButtonSpec)e).Image = (System.Drawing.Image)o;

		internal static void SetButtonSpecUniqueName(object e, object o) => ((ButtonSpec)e).UniqueName = (string)o;

		/// <summary>
		/// Subscribes with +=. Repeated calls add repeated handlers.
		/// </summary>
		internal static void AddButtonSpecClick(object e, object o) => ((ButtonSpec)e).Click += (EventHandler)o;

		internal static object GetButtonValues(object e) => ((KryptonButton)e).Values;

		internal static void SetButtonText(object e, object o) => ((ButtonValues)e).Text = (string)o;

		internal static void AddClickHandler(object e, object o) => ((System.Windows.Forms.Control)e).Click += (EventHandler)o;

		internal static void SetCheckBoxLabelStyle(object e, LabelStyle o) => ((KryptonCheckBox)e).LabelStyle = o;

		internal static object GetCheckBoxValues(object e) => ((KryptonCheckBox)e).Values;

		internal static void SetButtonSpecType(object e, PaletteButtonSpecStyle o) => ((ButtonSpecAny)e).Type = o;

		internal static void SetDropDownStyle(object e, System.Windows.Forms.ComboBoxStyle o) => ((KryptonComboBox)e).DropDownStyle = o;

		internal static void SetDropDownWidth(object e, int o) => ((KryptonComboBox)e).DropDownWidth = o;

		internal static object GetComboItems(object e) => ((KryptonComboBox)e).Items;

		/// <summary>
		/// The items are added in the order of the object array.
		/// </summary>
		internal static void AddComboItems(object e, object o) => ((System.Windows.Forms.ComboBox.ObjectCollection)e).AddRange((object[])o);

		internal static void SetImageStream(object e, object o) => ((System.Windows.Forms.ImageList)e).ImageStream = (System.Windows.Forms.ImageListStreamer)o;

		internal static System.Drawing.Color GetTransparentColor()
		{
			return System.Drawing.Color.Transparent;
		}

		internal static void SetTransparentColor(object e, System.Drawing.Color o) => ((System.Windows.Forms.ImageList)e).TransparentColor = o;

		internal static object GetImages(object e) => ((System.Windows.Forms.ImageList)e).Images;

		/// <summary>
		/// Assigns a string key to the image at index o. An index outside the collection throws.
		/// </summary>
		internal static void SetImageKeyName(object e, int o, object p) => ((System.Windows.Forms.ImageList.ImageCollection)e).SetKeyName(o, (string)p);

		/// <summary>
		/// AutoScaleDimensions and AutoScaleMode together decide how the form rescales at a
		/// different DPI or font. They are normally set before the controls are laid out.
		/// </summary>
		internal static void SetAutoScaleDimensions(object e, System.Drawing.SizeF o) => ((System.Windows.Forms.ContainerControl)e).AutoScaleDimensions = o;

		internal static void SetAutoScaleMode(object e, System.Windows.Forms.AutoScaleMode o) => ((System.Windows.Forms.ContainerControl)e).AutoScaleMode = o;

		internal static void SetClientSize(object e, System.Drawing.Size o) => ((System.Windows.Forms.Form)e).ClientSize = o;

		/// <summary>
		/// Behaves the same as GetControls.
		/// </summary>
		internal static object GetFormControls(object e) => ((System.Windows.Forms.Control)e).Controls;
	}
}
