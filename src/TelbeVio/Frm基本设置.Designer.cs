namespace TelbeVio
{
    partial class Frm基本设置
    {
        
        private System.ComponentModel.IContainer components = null;

        
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        
        
        
        private void InitializeComponent()
        {
            this.textBoxShopTitle = new System.Windows.Forms.TextBox();
            this.tabControl = new SkenuoBlocs.TabControlEx();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.checkBoxOption2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOption5 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOption6 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOption4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOption1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOption3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOption7 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelBasic = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tabPageGroup = new System.Windows.Forms.TabPage();
            this.tabPagePrint = new System.Windows.Forms.TabPage();
            this.linkLabelEditReport = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.textBoxText3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxText2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxText1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonTestPrint = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkBoxPrinterOption = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.comboBoxPrinter = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxReport = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.numericUpDownValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tabPageExtra = new System.Windows.Forms.TabPage();
            this.groupBoxExtra = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.groupBoxGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.textBoxGroup = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonGroup = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelMain = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pictureBoxPrinter = new System.Windows.Forms.PictureBox();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.buttonSpecAny = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.tabControl.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.tabPageGroup.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxReport)).BeginInit();
            this.tabPageExtra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxExtra.Panel)).BeginInit();
            this.groupBoxExtra.Panel.SuspendLayout();
            this.groupBoxExtra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGroup.Panel)).BeginInit();
            this.groupBoxGroup.Panel.SuspendLayout();
            this.groupBoxGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxShopTitle
            // 
            this.textBoxShopTitle.Location = new System.Drawing.Point(111, 35);
            this.textBoxShopTitle.Name = Localization.StringTable.P04V6YILE29(98910);
            this.textBoxShopTitle.Size = new System.Drawing.Size(228, 21);
            this.textBoxShopTitle.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.ArrowColor = System.Drawing.Color.FromArgb(0, 79, 125);
            this.tabControl.BackColor = System.Drawing.Color.FromArgb(187, 206, 230);
            this.tabControl.BaseColor = System.Drawing.Color.FromArgb(223, 235, 247);
            this.tabControl.BorderColor = System.Drawing.Color.FromArgb(152, 170, 188);
            this.tabControl.Controls.Add(this.tabPageBasic);
            this.tabControl.Controls.Add(this.tabPageGroup);
            this.tabControl.Controls.Add(this.tabPagePrint);
            this.tabControl.Controls.Add(this.tabPageExtra);
            this.tabControl.Location = new System.Drawing.Point(8, 12);
            this.tabControl.Name = Localization.StringTable.P04V6YILE29(98928);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(571, 326);
            this.tabControl.TabIndex = 8;
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.Controls.Add(this.checkBoxOption2);
            this.tabPageBasic.Controls.Add(this.checkBoxOption5);
            this.tabPageBasic.Controls.Add(this.checkBoxOption6);
            this.tabPageBasic.Controls.Add(this.checkBoxOption4);
            this.tabPageBasic.Controls.Add(this.checkBoxOption1);
            this.tabPageBasic.Controls.Add(this.checkBoxOption3);
            this.tabPageBasic.Controls.Add(this.checkBoxOption7);
            this.tabPageBasic.Controls.Add(this.labelBasic);
            this.tabPageBasic.Controls.Add(this.textBoxShopTitle);
            this.tabPageBasic.Location = new System.Drawing.Point(4, 26);
            this.tabPageBasic.Name = Localization.StringTable.P04V6YILE29(98958);
            this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasic.Size = new System.Drawing.Size(563, 296);
            this.tabPageBasic.TabIndex = 0;
            this.tabPageBasic.Text = Localization.StringTable.P04V6YILE29(98978);
            // 
            // checkBoxOption2
            // 
            this.checkBoxOption2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxOption2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxOption2.Location = new System.Drawing.Point(37, 95);
            this.checkBoxOption2.Name = Localization.StringTable.P04V6YILE29(98990);
            this.checkBoxOption2.Size = new System.Drawing.Size(136, 20);
            this.checkBoxOption2.TabIndex = 3;
            this.checkBoxOption2.Text = Localization.StringTable.P04V6YILE29(99018);
            this.checkBoxOption2.Values.Text = Localization.StringTable.P04V6YILE29(99040);
            // 
            // checkBoxOption5
            // 
            this.checkBoxOption5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxOption5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxOption5.Location = new System.Drawing.Point(34, 242);
            this.checkBoxOption5.Name = Localization.StringTable.P04V6YILE29(99062);
            this.checkBoxOption5.Size = new System.Drawing.Size(98, 20);
            this.checkBoxOption5.TabIndex = 5;
            this.checkBoxOption5.Text = Localization.StringTable.P04V6YILE29(99084);
            this.checkBoxOption5.Values.Text = Localization.StringTable.P04V6YILE29(99100);
            // 
            // checkBoxOption6
            // 
            this.checkBoxOption6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxOption6.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxOption6.Location = new System.Drawing.Point(150, 242);
            this.checkBoxOption6.Name = Localization.StringTable.P04V6YILE29(99116);
            this.checkBoxOption6.Size = new System.Drawing.Size(98, 20);
            this.checkBoxOption6.TabIndex = 6;
            this.checkBoxOption6.Text = Localization.StringTable.P04V6YILE29(99138);
            this.checkBoxOption6.Values.Text = Localization.StringTable.P04V6YILE29(99154);
            // 
            // checkBoxOption4
            // 
            this.checkBoxOption4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxOption4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxOption4.Location = new System.Drawing.Point(34, 209);
            this.checkBoxOption4.Name = Localization.StringTable.P04V6YILE29(99170);
            this.checkBoxOption4.Size = new System.Drawing.Size(98, 20);
            this.checkBoxOption4.TabIndex = 4;
            this.checkBoxOption4.Text = Localization.StringTable.P04V6YILE29(99192);
            this.checkBoxOption4.Values.Text = Localization.StringTable.P04V6YILE29(99208);
            // 
            // checkBoxOption1
            // 
            this.checkBoxOption1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxOption1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxOption1.Location = new System.Drawing.Point(39, 71);
            this.checkBoxOption1.Name = Localization.StringTable.P04V6YILE29(99224);
            this.checkBoxOption1.Size = new System.Drawing.Size(161, 20);
            this.checkBoxOption1.TabIndex = 1;
            this.checkBoxOption1.Text = Localization.StringTable.P04V6YILE29(99250);
            this.checkBoxOption1.Values.Text = Localization.StringTable.P04V6YILE29(99276);
            // 
            // checkBoxOption3
            // 
            this.checkBoxOption3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxOption3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxOption3.Location = new System.Drawing.Point(246, 71);
            this.checkBoxOption3.Name = Localization.StringTable.P04V6YILE29(99302);
            this.checkBoxOption3.Size = new System.Drawing.Size(136, 20);
            this.checkBoxOption3.TabIndex = 2;
            this.checkBoxOption3.Text = Localization.StringTable.P04V6YILE29(99330);
            this.checkBoxOption3.Values.Text = Localization.StringTable.P04V6YILE29(99352);
            // 
            // checkBoxOption7
            // 
            this.checkBoxOption7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxOption7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxOption7.Location = new System.Drawing.Point(270, 242);
            this.checkBoxOption7.Name = Localization.StringTable.P04V6YILE29(99374);
            this.checkBoxOption7.Size = new System.Drawing.Size(98, 20);
            this.checkBoxOption7.TabIndex = 7;
            this.checkBoxOption7.Text = Localization.StringTable.P04V6YILE29(99396);
            this.checkBoxOption7.Values.Text = Localization.StringTable.P04V6YILE29(99412);
            // 
            // labelBasic
            // 
            this.labelBasic.Location = new System.Drawing.Point(27, 38);
            this.labelBasic.Name = Localization.StringTable.P04V6YILE29(99428);
            this.labelBasic.Size = new System.Drawing.Size(73, 20);
            this.labelBasic.TabIndex = 168;
            this.labelBasic.Values.Text = Localization.StringTable.P04V6YILE29(99458);
            // 
            // tabPageGroup
            // 
            this.tabPageGroup.Controls.Add(this.groupBoxGroup);
            this.tabPageGroup.Location = new System.Drawing.Point(4, 26);
            this.tabPageGroup.Size = new System.Drawing.Size(563, 296);
            this.tabPageGroup.TabIndex = 1;
            this.tabPageGroup.Text = Localization.StringTable.P04V6YILE29(100434);
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Controls.Add(this.linkLabelEditReport);
            this.tabPagePrint.Controls.Add(this.textBoxText3);
            this.tabPagePrint.Controls.Add(this.textBoxText2);
            this.tabPagePrint.Controls.Add(this.textBoxText1);
            this.tabPagePrint.Controls.Add(this.buttonTestPrint);
            this.tabPagePrint.Controls.Add(this.checkBoxPrinterOption);
            this.tabPagePrint.Controls.Add(this.comboBoxPrinter);
            this.tabPagePrint.Controls.Add(this.comboBoxReport);
            this.tabPagePrint.Controls.Add(this.numericUpDownValue);
            this.tabPagePrint.Controls.Add(this.label1);
            this.tabPagePrint.Controls.Add(this.label2);
            this.tabPagePrint.Controls.Add(this.label3);
            this.tabPagePrint.Controls.Add(this.label4);
            this.tabPagePrint.Controls.Add(this.label5);
            this.tabPagePrint.Controls.Add(this.label6);
            this.tabPagePrint.Controls.Add(this.pictureBoxPrinter);
            this.tabPagePrint.Location = new System.Drawing.Point(4, 26);
            this.tabPagePrint.Name = Localization.StringTable.P04V6YILE29(99472);
            this.tabPagePrint.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrint.Size = new System.Drawing.Size(563, 296);
            this.tabPagePrint.TabIndex = 2;
            this.tabPagePrint.Text = Localization.StringTable.P04V6YILE29(99492);
            // 
            // linkLabelEditReport
            // 
            this.linkLabelEditReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelEditReport.Location = new System.Drawing.Point(77, 19);
            this.linkLabelEditReport.Name = Localization.StringTable.P04V6YILE29(99504);
            this.linkLabelEditReport.Size = new System.Drawing.Size(85, 20);
            this.linkLabelEditReport.TabIndex = 146;
            this.linkLabelEditReport.TabStop = false;
            this.linkLabelEditReport.Values.Text = Localization.StringTable.P04V6YILE29(99526);
            this.linkLabelEditReport.LinkClicked += new System.EventHandler(this.linkLabelEditReport_LinkClicked);
            // 
            // textBoxText3
            // 
            this.textBoxText3.Location = new System.Drawing.Point(90, 227);
            this.textBoxText3.Name = Localization.StringTable.P04V6YILE29(99542);
            this.textBoxText3.Size = new System.Drawing.Size(454, 20);
            this.textBoxText3.TabIndex = 6;
            this.textBoxText3.Text = Localization.StringTable.P04V6YILE29(99560);
            // 
            // textBoxText2
            // 
            this.textBoxText2.Location = new System.Drawing.Point(90, 181);
            this.textBoxText2.Multiline = true;
            this.textBoxText2.Name = Localization.StringTable.P04V6YILE29(99590);
            this.textBoxText2.Size = new System.Drawing.Size(454, 35);
            this.textBoxText2.TabIndex = 5;
            this.textBoxText2.Text = Localization.StringTable.P04V6YILE29(99608);
            // 
            // textBoxText1
            // 
            this.textBoxText1.Location = new System.Drawing.Point(90, 147);
            this.textBoxText1.Name = Localization.StringTable.P04V6YILE29(99670);
            this.textBoxText1.Size = new System.Drawing.Size(454, 20);
            this.textBoxText1.TabIndex = 4;
            this.textBoxText1.Text = Localization.StringTable.P04V6YILE29(99688);
            // 
            // buttonTestPrint
            // 
            this.buttonTestPrint.Location = new System.Drawing.Point(458, 266);
            this.buttonTestPrint.Name = Localization.StringTable.P04V6YILE29(99706);
            this.buttonTestPrint.Size = new System.Drawing.Size(99, 25);
            this.buttonTestPrint.TabIndex = 147;
            this.buttonTestPrint.Values.Text = Localization.StringTable.P04V6YILE29(99724);
            this.buttonTestPrint.Click += new System.EventHandler(this.buttonTestPrint_Click);
            // 
            // checkBoxPrinterOption
            // 
            this.checkBoxPrinterOption.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxPrinterOption.Location = new System.Drawing.Point(398, 124);
            this.checkBoxPrinterOption.Name = Localization.StringTable.P04V6YILE29(99736);
            this.checkBoxPrinterOption.Size = new System.Drawing.Size(136, 20);
            this.checkBoxPrinterOption.TabIndex = 3;
            this.checkBoxPrinterOption.Text = Localization.StringTable.P04V6YILE29(99756);
            this.checkBoxPrinterOption.Values.Text = Localization.StringTable.P04V6YILE29(99778);
            this.checkBoxPrinterOption.Click += new System.EventHandler(this.checkBoxPrinterOption_Click);
            // 
            // comboBoxPrinter
            // 
            this.comboBoxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinter.DropDownWidth = 179;
            this.comboBoxPrinter.Location = new System.Drawing.Point(256, 42);
            this.comboBoxPrinter.Name = Localization.StringTable.P04V6YILE29(99800);
            this.comboBoxPrinter.Size = new System.Drawing.Size(219, 21);
            this.comboBoxPrinter.TabIndex = 1;
            // 
            // comboBoxReport
            // 
            this.comboBoxReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReport.DropDownWidth = 179;
            this.comboBoxReport.Location = new System.Drawing.Point(256, 16);
            this.comboBoxReport.Name = Localization.StringTable.P04V6YILE29(99820);
            this.comboBoxReport.Size = new System.Drawing.Size(179, 21);
            this.comboBoxReport.TabIndex = 0;
            // 
            // numericUpDownValue
            // 
            this.numericUpDownValue.Location = new System.Drawing.Point(256, 74);
            this.numericUpDownValue.Name = Localization.StringTable.P04V6YILE29(99838);
            this.numericUpDownValue.Size = new System.Drawing.Size(74, 22);
            this.numericUpDownValue.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 151);
            this.label1.Name = Localization.StringTable.P04V6YILE29(99860);
            this.label1.Size = new System.Drawing.Size(73, 20);
            this.label1.TabIndex = 33;
            this.label1.Values.Text = Localization.StringTable.P04V6YILE29(99892);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 195);
            this.label2.Name = Localization.StringTable.P04V6YILE29(99906);
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.TabIndex = 32;
            this.label2.Values.Text = Localization.StringTable.P04V6YILE29(99938);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 231);
            this.label3.Name = Localization.StringTable.P04V6YILE29(99952);
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 31;
            this.label3.Values.Text = Localization.StringTable.P04V6YILE29(99984);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(162, 47);
            this.label4.Name = Localization.StringTable.P04V6YILE29(99998);
            this.label4.Size = new System.Drawing.Size(85, 20);
            this.label4.TabIndex = 30;
            this.label4.Values.Text = Localization.StringTable.P04V6YILE29(100030);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(176, 19);
            this.label5.Name = Localization.StringTable.P04V6YILE29(100046);
            this.label5.Size = new System.Drawing.Size(73, 20);
            this.label5.TabIndex = 29;
            this.label5.Values.Text = Localization.StringTable.P04V6YILE29(100076);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(176, 76);
            this.label6.Name = Localization.StringTable.P04V6YILE29(100090);
            this.label6.Size = new System.Drawing.Size(73, 20);
            this.label6.TabIndex = 28;
            this.label6.Values.Text = Localization.StringTable.P04V6YILE29(100120);
            // 
            // tabPageExtra
            // 
            this.tabPageExtra.BackColor = System.Drawing.Color.FromArgb(187, 206, 230);
            this.tabPageExtra.Controls.Add(this.groupBoxExtra);
            this.tabPageExtra.Location = new System.Drawing.Point(4, 26);
            this.tabPageExtra.Name = Localization.StringTable.P04V6YILE29(100134);
            this.tabPageExtra.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExtra.Size = new System.Drawing.Size(563, 296);
            this.tabPageExtra.TabIndex = 3;
            this.tabPageExtra.Text = Localization.StringTable.P04V6YILE29(100154);
            // 
            // groupBoxExtra
            // 
            this.groupBoxExtra.Location = new System.Drawing.Point(6, 6);
            this.groupBoxExtra.Name = Localization.StringTable.P04V6YILE29(100166);
            this.groupBoxExtra.Panel.Controls.Add(this.pictureBoxLogo);
            this.groupBoxExtra.Panel.Controls.Add(this.labelNote);
            this.groupBoxExtra.Size = new System.Drawing.Size(551, 285);
            this.groupBoxExtra.TabIndex = 0;
            this.groupBoxExtra.Text = Localization.StringTable.P04V6YILE29(100202);
            this.groupBoxExtra.Values.Heading = Localization.StringTable.P04V6YILE29(100210);
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(35, 203);
            this.labelNote.Name = Localization.StringTable.P04V6YILE29(100218);
            this.labelNote.Size = new System.Drawing.Size(449, 24);
            this.labelNote.TabIndex = 0;
            this.labelNote.Text = Localization.StringTable.P04V6YILE29(100234);
            // 
            // groupBoxGroup
            // 
            this.groupBoxGroup.Location = new System.Drawing.Point(6, 6);
            this.groupBoxGroup.Name = Localization.StringTable.P04V6YILE29(100388);
            this.groupBoxGroup.Panel.Controls.Add(this.textBoxGroup);
            this.groupBoxGroup.Panel.Controls.Add(this.label7);
            this.groupBoxGroup.Panel.Controls.Add(this.buttonGroup);
            this.groupBoxGroup.Size = new System.Drawing.Size(551, 285);
            this.groupBoxGroup.TabIndex = 26;
            this.groupBoxGroup.Text = Localization.StringTable.P04V6YILE29(100424);
            this.groupBoxGroup.Values.Heading = Localization.StringTable.P04V6YILE29(100434);
            // 
            // textBoxGroup
            // 
            this.textBoxGroup.Location = new System.Drawing.Point(0, 0);
            this.textBoxGroup.Name = Localization.StringTable.P04V6YILE29(100444);
            this.textBoxGroup.Size = new System.Drawing.Size(100, 20);
            this.textBoxGroup.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(17, 79);
            this.label7.Name = Localization.StringTable.P04V6YILE29(100464);
            this.label7.Size = new System.Drawing.Size(110, 20);
            this.label7.TabIndex = 21;
            this.label7.Values.Text = Localization.StringTable.P04V6YILE29(100496);
            // 
            // buttonGroup
            // 
            this.buttonGroup.Location = new System.Drawing.Point(440, 174);
            this.buttonGroup.Name = Localization.StringTable.P04V6YILE29(100516);
            this.buttonGroup.Size = new System.Drawing.Size(90, 25);
            this.buttonGroup.TabIndex = 23;
            this.buttonGroup.Values.Text = Localization.StringTable.P04V6YILE29(100534);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.buttonClose);
            this.panelMain.Controls.Add(this.buttonSave);
            this.panelMain.Controls.Add(this.tabControl);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = Localization.StringTable.P04V6YILE29(100546);
            this.panelMain.Size = new System.Drawing.Size(591, 388);
            this.panelMain.TabIndex = 9;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(346, 351);
            this.buttonClose.Name = Localization.StringTable.P04V6YILE29(100576);
            this.buttonClose.Size = new System.Drawing.Size(90, 25);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Values.Text = Localization.StringTable.P04V6YILE29(100590);
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(132, 351);
            this.buttonSave.Name = Localization.StringTable.P04V6YILE29(100598);
            this.buttonSave.Size = new System.Drawing.Size(90, 25);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Values.Text = Localization.StringTable.P04V6YILE29(100612);
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // pictureBoxPrinter
            // 
            this.pictureBoxPrinter.Image = global::Properties.Resources.pic票据打印机_Image;
            this.pictureBoxPrinter.Location = new System.Drawing.Point(12, 15);
            this.pictureBoxPrinter.Name = Localization.StringTable.P04V6YILE29(100620);
            this.pictureBoxPrinter.Size = new System.Drawing.Size(130, 116);
            this.pictureBoxPrinter.TabIndex = 26;
            this.pictureBoxPrinter.TabStop = false;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = global::Properties.Resources.pictureBox1_Image;
            this.pictureBoxLogo.Location = new System.Drawing.Point(131, 29);
            this.pictureBoxLogo.Name = Localization.StringTable.P04V6YILE29(100640);
            this.pictureBoxLogo.Size = new System.Drawing.Size(255, 142);
            this.pictureBoxLogo.TabIndex = 1;
            this.pictureBoxLogo.TabStop = false;
            // 
            // buttonSpecAny
            // 
            this.buttonSpecAny.Image = global::Properties.Resources.btnsa选择数据库_Image;
            this.buttonSpecAny.UniqueName = Localization.StringTable.P04V6YILE29(100666);
            // 
            // Frm基本设置
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 388);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Localization.StringTable.P04V6YILE29(100734);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Localization.StringTable.P04V6YILE29(100752);
            this.Load += new System.EventHandler(this.Frm基本设置_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            this.tabPageBasic.PerformLayout();
            this.tabPageGroup.ResumeLayout(false);
            this.tabPagePrint.ResumeLayout(false);
            this.tabPagePrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxReport)).EndInit();
            this.tabPageExtra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxExtra.Panel)).EndInit();
            this.groupBoxExtra.Panel.ResumeLayout(false);
            this.groupBoxExtra.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxExtra)).EndInit();
            this.groupBoxExtra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGroup.Panel)).EndInit();
            this.groupBoxGroup.Panel.ResumeLayout(false);
            this.groupBoxGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxGroup)).EndInit();
            this.groupBoxGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonTestPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonSave;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOption5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOption6;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOption2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOption1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOption3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOption4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOption7;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPrinterOption;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxPrinter;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxReport;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBoxExtra;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBoxGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelBasic;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label5;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelMain;
        private System.Windows.Forms.Label labelNote;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel linkLabelEditReport;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownValue;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.PictureBox pictureBoxPrinter;
        private SkenuoBlocs.SkSecurity security;
        private SkenuoBlocs.SkValidate validate;
        private SkenuoBlocs.TabControlEx tabControl;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.TabPage tabPageExtra;
        private System.Windows.Forms.TabPage tabPageGroup;
        private System.Windows.Forms.TabPage tabPagePrint;
        private System.Windows.Forms.TextBox textBoxShopTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxText1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxText3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxText2;
    }
}
