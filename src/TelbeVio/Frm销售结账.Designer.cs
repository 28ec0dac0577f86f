namespace TelbeVio
{
    public partial class Frm销售结账 : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.printCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.headerLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.hintLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.memberCardLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.hintLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.amountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.quantityLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.hintLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.hintLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.changePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.changeBox = new SkenuoBlocs.SkMoneyTextBox();
            this.changeVoiceButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.changeUnitLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.changeCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.paymentModePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.paymentPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.cashBox = new SkenuoBlocs.SkMoneyTextBox();
            this.cardBox = new SkenuoBlocs.SkMoneyTextBox();
            this.cashCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cardCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.mixedRadio = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.cardRadio = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.cashRadio = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.paymentModeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.paidVoiceButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.paidUnitLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.paidBox = new SkenuoBlocs.SkMoneyTextBox();
            this.statusLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.receivablePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.receivableBox = new SkenuoBlocs.SkMoneyTextBox();
            this.receivableVoiceButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.receivableUnitLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.receivableCaptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.confirmButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.actionButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.changePanel)).BeginInit();
            this.changePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentModePanel)).BeginInit();
            this.paymentModePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentPanel)).BeginInit();
            this.paymentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.receivablePanel)).BeginInit();
            this.receivablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.printCheckBox);
            this.mainPanel.Controls.Add(this.headerLabel);
            this.mainPanel.Controls.Add(this.hintLabel4);
            this.mainPanel.Controls.Add(this.memberCardLabel);
            this.mainPanel.Controls.Add(this.hintLabel3);
            this.mainPanel.Controls.Add(this.amountLabel);
            this.mainPanel.Controls.Add(this.quantityLabel);
            this.mainPanel.Controls.Add(this.hintLabel2);
            this.mainPanel.Controls.Add(this.hintLabel1);
            this.mainPanel.Controls.Add(this.changePanel);
            this.mainPanel.Controls.Add(this.paymentModePanel);
            this.mainPanel.Controls.Add(this.receivablePanel);
            this.mainPanel.Controls.Add(this.confirmButton);
            this.mainPanel.Controls.Add(this.actionButton);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = Localization.StringTable.P04V6YILE29(87536);
            this.mainPanel.Size = new System.Drawing.Size(568, 308);
            this.mainPanel.TabIndex = 5;
            // 
            // printCheckBox
            // 
            this.printCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.printCheckBox.Location = new System.Drawing.Point(478, 278);
            this.printCheckBox.Name = Localization.StringTable.P04V6YILE29(87566);
            this.printCheckBox.Size = new System.Drawing.Size(73, 20);
            this.printCheckBox.TabIndex = 13;
            this.printCheckBox.Text = Localization.StringTable.P04V6YILE29(87584);
            this.printCheckBox.Values.Text = Localization.StringTable.P04V6YILE29(87596);
            this.printCheckBox.Click += new System.EventHandler(this.HandlePrintCheckBoxClick);
            // 
            // headerLabel
            // 
            this.headerLabel.Location = new System.Drawing.Point(256, 261);
            this.headerLabel.Name = Localization.StringTable.P04V6YILE29(87608);
            this.headerLabel.Size = new System.Drawing.Size(29, 16);
            this.headerLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(87626), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.headerLabel.TabIndex = 12;
            this.headerLabel.Values.Text = Localization.StringTable.P04V6YILE29(87634);
            // 
            // hintLabel4
            // 
            this.hintLabel4.Location = new System.Drawing.Point(190, 261);
            this.hintLabel4.Name = Localization.StringTable.P04V6YILE29(87644);
            this.hintLabel4.Size = new System.Drawing.Size(72, 18);
            this.hintLabel4.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(87676), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hintLabel4.TabIndex = 11;
            this.hintLabel4.Values.Text = Localization.StringTable.P04V6YILE29(87684);
            // 
            // memberCardLabel
            // 
            this.memberCardLabel.Location = new System.Drawing.Point(82, 261);
            this.memberCardLabel.Name = Localization.StringTable.P04V6YILE29(87698);
            this.memberCardLabel.Size = new System.Drawing.Size(29, 16);
            this.memberCardLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(87716), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.memberCardLabel.TabIndex = 10;
            this.memberCardLabel.Values.Text = Localization.StringTable.P04V6YILE29(87724);
            // 
            // hintLabel3
            // 
            this.hintLabel3.Location = new System.Drawing.Point(18, 261);
            this.hintLabel3.Name = Localization.StringTable.P04V6YILE29(87734);
            this.hintLabel3.Size = new System.Drawing.Size(72, 18);
            this.hintLabel3.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(87764), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hintLabel3.TabIndex = 9;
            this.hintLabel3.Values.Text = Localization.StringTable.P04V6YILE29(87772);
            // 
            // amountLabel
            // 
            this.amountLabel.Location = new System.Drawing.Point(233, 237);
            this.amountLabel.Name = Localization.StringTable.P04V6YILE29(87786);
            this.amountLabel.Size = new System.Drawing.Size(29, 16);
            this.amountLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(87800), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.amountLabel.TabIndex = 8;
            this.amountLabel.Values.Text = Localization.StringTable.P04V6YILE29(87808);
            // 
            // quantityLabel
            // 
            this.quantityLabel.Location = new System.Drawing.Point(61, 237);
            this.quantityLabel.Name = Localization.StringTable.P04V6YILE29(87818);
            this.quantityLabel.Size = new System.Drawing.Size(29, 16);
            this.quantityLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(87832), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.quantityLabel.TabIndex = 7;
            this.quantityLabel.Values.Text = Localization.StringTable.P04V6YILE29(87840);
            // 
            // hintLabel2
            // 
            this.hintLabel2.Location = new System.Drawing.Point(190, 237);
            this.hintLabel2.Name = Localization.StringTable.P04V6YILE29(87850);
            this.hintLabel2.Size = new System.Drawing.Size(48, 18);
            this.hintLabel2.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(87880), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hintLabel2.TabIndex = 6;
            this.hintLabel2.Values.Text = Localization.StringTable.P04V6YILE29(87888);
            // 
            // hintLabel1
            // 
            this.hintLabel1.Location = new System.Drawing.Point(18, 237);
            this.hintLabel1.Name = Localization.StringTable.P04V6YILE29(87898);
            this.hintLabel1.Size = new System.Drawing.Size(48, 18);
            this.hintLabel1.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(87928), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hintLabel1.TabIndex = 5;
            this.hintLabel1.Values.Text = Localization.StringTable.P04V6YILE29(87936);
            // 
            // changePanel
            // 
            this.changePanel.Controls.Add(this.changeBox);
            this.changePanel.Controls.Add(this.changeVoiceButton);
            this.changePanel.Controls.Add(this.changeUnitLabel);
            this.changePanel.Controls.Add(this.changeCaptionLabel);
            this.changePanel.Location = new System.Drawing.Point(5, 168);
            this.changePanel.Name = Localization.StringTable.P04V6YILE29(87946);
            this.changePanel.Size = new System.Drawing.Size(559, 60);
            this.changePanel.StateCommon.Color1 = System.Drawing.Color.Gainsboro;
            this.changePanel.TabIndex = 4;
            // 
            // changeBox
            // 
            this.changeBox.Location = new System.Drawing.Point(120, 7);
            this.changeBox.Name = Localization.StringTable.P04V6YILE29(87976);
            this.changeBox.ReadOnly = true;
            this.changeBox.Size = new System.Drawing.Size(344, 44);
            this.changeBox.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.changeBox.StateCommon.Content.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(87990), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.changeBox.TabIndex = 20;
            this.changeBox.TabStop = false;
            this.changeBox.Text = Localization.StringTable.P04V6YILE29(87998);
            // 
            // changeVoiceButton
            // 
            this.changeVoiceButton.Location = new System.Drawing.Point(480, 7);
            this.changeVoiceButton.Name = Localization.StringTable.P04V6YILE29(88004);
            this.changeVoiceButton.Size = new System.Drawing.Size(30, 30);
            this.changeVoiceButton.TabIndex = 13;
            this.changeVoiceButton.TabStop = false;
            this.changeVoiceButton.Values.Image = global::Properties.Resources.voice;
            this.changeVoiceButton.Values.Text = "";
            this.changeVoiceButton.Click += new System.EventHandler(this.SpeakChange);
            // 
            // changeUnitLabel
            // 
            this.changeUnitLabel.Location = new System.Drawing.Point(505, 7);
            this.changeUnitLabel.Name = Localization.StringTable.P04V6YILE29(88022);
            this.changeUnitLabel.Size = new System.Drawing.Size(42, 24);
            this.changeUnitLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88052), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.changeUnitLabel.TabIndex = 11;
            this.changeUnitLabel.Values.Text = Localization.StringTable.P04V6YILE29(88060);
            // 
            // changeCaptionLabel
            // 
            this.changeCaptionLabel.Location = new System.Drawing.Point(47, 21);
            this.changeCaptionLabel.Name = Localization.StringTable.P04V6YILE29(88070);
            this.changeCaptionLabel.Size = new System.Drawing.Size(89, 33);
            this.changeCaptionLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88100), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.changeCaptionLabel.TabIndex = 0;
            this.changeCaptionLabel.Values.Text = Localization.StringTable.P04V6YILE29(88108);
            // 
            // paymentModePanel
            // 
            this.paymentModePanel.Controls.Add(this.paymentPanel);
            this.paymentModePanel.Controls.Add(this.mixedRadio);
            this.paymentModePanel.Controls.Add(this.cardRadio);
            this.paymentModePanel.Controls.Add(this.cashRadio);
            this.paymentModePanel.Controls.Add(this.paymentModeLabel);
            this.paymentModePanel.Controls.Add(this.paidVoiceButton);
            this.paymentModePanel.Controls.Add(this.paidUnitLabel);
            this.paymentModePanel.Controls.Add(this.paidBox);
            this.paymentModePanel.Controls.Add(this.statusLabel);
            this.paymentModePanel.Location = new System.Drawing.Point(5, 69);
            this.paymentModePanel.Name = Localization.StringTable.P04V6YILE29(88118);
            this.paymentModePanel.Size = new System.Drawing.Size(559, 93);
            this.paymentModePanel.StateCommon.Color1 = System.Drawing.Color.White;
            this.paymentModePanel.TabIndex = 0;
            // 
            // paymentPanel
            // 
            this.paymentPanel.Controls.Add(this.cashBox);
            this.paymentPanel.Controls.Add(this.cardBox);
            this.paymentPanel.Controls.Add(this.cashCaptionLabel);
            this.paymentPanel.Controls.Add(this.cardCaptionLabel);
            this.paymentPanel.Location = new System.Drawing.Point(543, 28);
            this.paymentPanel.Name = Localization.StringTable.P04V6YILE29(88148);
            this.paymentPanel.Size = new System.Drawing.Size(466, 52);
            this.paymentPanel.StateCommon.Color1 = System.Drawing.Color.White;
            this.paymentPanel.TabIndex = 2;
            // 
            // cashBox
            // 
            this.cashBox.Location = new System.Drawing.Point(319, 3);
            this.cashBox.Name = Localization.StringTable.P04V6YILE29(88164);
            this.cashBox.Size = new System.Drawing.Size(136, 44);
            this.cashBox.StateCommon.Content.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88178), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cashBox.TabIndex = 2;
            this.cashBox.Text = Localization.StringTable.P04V6YILE29(88186);
            this.cashBox.TextChanged += new System.EventHandler(this.SyncCardAmount);
            // 
            // cardBox
            // 
            this.cardBox.Location = new System.Drawing.Point(111, 3);
            this.cardBox.Name = Localization.StringTable.P04V6YILE29(88192);
            this.cardBox.Size = new System.Drawing.Size(130, 44);
            this.cardBox.StateCommon.Content.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88206), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cardBox.TabIndex = 1;
            this.cardBox.Text = Localization.StringTable.P04V6YILE29(88214);
            this.cardBox.TextChanged += new System.EventHandler(this.SyncCashAmount);
            // 
            // cashCaptionLabel
            // 
            this.cashCaptionLabel.Location = new System.Drawing.Point(242, 7);
            this.cashCaptionLabel.Name = Localization.StringTable.P04V6YILE29(88220);
            this.cashCaptionLabel.Size = new System.Drawing.Size(98, 36);
            this.cashCaptionLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88234), 20F);
            this.cashCaptionLabel.TabIndex = 22;
            this.cashCaptionLabel.Values.Text = Localization.StringTable.P04V6YILE29(88242);
            // 
            // cardCaptionLabel
            // 
            this.cardCaptionLabel.Location = new System.Drawing.Point(21, 10);
            this.cardCaptionLabel.Name = Localization.StringTable.P04V6YILE29(88252);
            this.cardCaptionLabel.Size = new System.Drawing.Size(98, 36);
            this.cardCaptionLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88266), 20F);
            this.cardCaptionLabel.TabIndex = 1;
            this.cardCaptionLabel.Values.Text = Localization.StringTable.P04V6YILE29(88274);
            // 
            // mixedRadio
            // 
            this.mixedRadio.Location = new System.Drawing.Point(251, 12);
            this.mixedRadio.Name = Localization.StringTable.P04V6YILE29(88284);
            this.mixedRadio.Size = new System.Drawing.Size(47, 20);
            this.mixedRadio.TabIndex = 3;
            this.mixedRadio.Values.Text = Localization.StringTable.P04V6YILE29(88298);
            this.mixedRadio.Enter += new System.EventHandler(this.OnPaymentPanelEnabled);
            this.mixedRadio.CheckedChanged += new System.EventHandler(this.OnMixedModeSelected);
            // 
            // cardRadio
            // 
            this.cardRadio.Location = new System.Drawing.Point(185, 12);
            this.cardRadio.Name = Localization.StringTable.P04V6YILE29(88306);
            this.cardRadio.Size = new System.Drawing.Size(47, 20);
            this.cardRadio.TabIndex = 2;
            this.cardRadio.Values.Text = Localization.StringTable.P04V6YILE29(88320);
            this.cardRadio.Enter += new System.EventHandler(this.OnCardRadioEnter);
            this.cardRadio.CheckedChanged += new System.EventHandler(this.OnCardModeSelected);
            // 
            // cashRadio
            // 
            this.cashRadio.Checked = true;
            this.cashRadio.Location = new System.Drawing.Point(119, 12);
            this.cashRadio.Name = Localization.StringTable.P04V6YILE29(88328);
            this.cashRadio.Size = new System.Drawing.Size(47, 20);
            this.cashRadio.TabIndex = 1;
            this.cashRadio.Values.Text = Localization.StringTable.P04V6YILE29(88342);
            this.cashRadio.Enter += new System.EventHandler(this.OnPaymentPanelClosed);
            this.cashRadio.CheckedChanged += new System.EventHandler(this.OnCashModeSelected);
            // 
            // paymentModeLabel
            // 
            this.paymentModeLabel.Location = new System.Drawing.Point(50, 12);
            this.paymentModeLabel.Name = Localization.StringTable.P04V6YILE29(88350);
            this.paymentModeLabel.Size = new System.Drawing.Size(73, 20);
            this.paymentModeLabel.TabIndex = 5;
            this.paymentModeLabel.Values.Text = Localization.StringTable.P04V6YILE29(88382);
            // 
            // paidVoiceButton
            // 
            this.paidVoiceButton.Location = new System.Drawing.Point(480, 36);
            this.paidVoiceButton.Name = Localization.StringTable.P04V6YILE29(88396);
            this.paidVoiceButton.Size = new System.Drawing.Size(30, 30);
            this.paidVoiceButton.TabIndex = 13;
            this.paidVoiceButton.TabStop = false;
            this.paidVoiceButton.Values.Image = global::Properties.Resources.voice;
            this.paidVoiceButton.Values.Text = "";
            this.paidVoiceButton.Click += new System.EventHandler(this.SpeakPaid);
            // 
            // paidUnitLabel
            // 
            this.paidUnitLabel.Location = new System.Drawing.Point(505, 36);
            this.paidUnitLabel.Name = Localization.StringTable.P04V6YILE29(88416);
            this.paidUnitLabel.Size = new System.Drawing.Size(42, 24);
            this.paidUnitLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88446), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.paidUnitLabel.TabIndex = 11;
            this.paidUnitLabel.Values.Text = Localization.StringTable.P04V6YILE29(88454);
            // 
            // paidBox
            // 
            this.paidBox.Location = new System.Drawing.Point(120, 36);
            this.paidBox.Name = Localization.StringTable.P04V6YILE29(88464);
            this.paidBox.Size = new System.Drawing.Size(344, 44);
            this.paidBox.StateCommon.Content.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88480), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.paidBox.TabIndex = 0;
            this.paidBox.Text = Localization.StringTable.P04V6YILE29(88488);
            this.paidBox.TextChanged += new System.EventHandler(this.RecalculateChange);
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(38, 44);
            this.statusLabel.Name = Localization.StringTable.P04V6YILE29(88494);
            this.statusLabel.Size = new System.Drawing.Size(98, 36);
            this.statusLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88510), 20F);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Values.Text = Localization.StringTable.P04V6YILE29(88518);
            // 
            // receivablePanel
            // 
            this.receivablePanel.Controls.Add(this.receivableBox);
            this.receivablePanel.Controls.Add(this.receivableVoiceButton);
            this.receivablePanel.Controls.Add(this.receivableUnitLabel);
            this.receivablePanel.Controls.Add(this.receivableCaptionLabel);
            this.receivablePanel.Location = new System.Drawing.Point(5, 3);
            this.receivablePanel.Name = Localization.StringTable.P04V6YILE29(88528);
            this.receivablePanel.Size = new System.Drawing.Size(559, 60);
            this.receivablePanel.StateCommon.Color1 = System.Drawing.Color.WhiteSmoke;
            this.receivablePanel.TabIndex = 1;
            // 
            // receivableBox
            // 
            this.receivableBox.Location = new System.Drawing.Point(120, 7);
            this.receivableBox.Name = Localization.StringTable.P04V6YILE29(88558);
            this.receivableBox.Size = new System.Drawing.Size(344, 44);
            this.receivableBox.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.receivableBox.StateCommon.Content.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88574), 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.receivableBox.TabIndex = 0;
            this.receivableBox.Text = Localization.StringTable.P04V6YILE29(88582);
            this.receivableBox.TextChanged += new System.EventHandler(this.RecalculateChange);
            this.receivableBox.Enter += new System.EventHandler(this.OnReceivableEnter);
            // 
            // receivableVoiceButton
            // 
            this.receivableVoiceButton.Location = new System.Drawing.Point(480, 7);
            this.receivableVoiceButton.Name = Localization.StringTable.P04V6YILE29(88588);
            this.receivableVoiceButton.Size = new System.Drawing.Size(30, 30);
            this.receivableVoiceButton.TabIndex = 12;
            this.receivableVoiceButton.TabStop = false;
            this.receivableVoiceButton.Values.Image = global::Properties.Resources.voice;
            this.receivableVoiceButton.Values.Text = "";
            this.receivableVoiceButton.Click += new System.EventHandler(this.SpeakReceivable);
            // 
            // receivableUnitLabel
            // 
            this.receivableUnitLabel.Location = new System.Drawing.Point(505, 7);
            this.receivableUnitLabel.Name = Localization.StringTable.P04V6YILE29(88608);
            this.receivableUnitLabel.Size = new System.Drawing.Size(32, 24);
            this.receivableUnitLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88638), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.receivableUnitLabel.TabIndex = 10;
            this.receivableUnitLabel.Values.Text = Localization.StringTable.P04V6YILE29(88646);
            // 
            // receivableCaptionLabel
            // 
            this.receivableCaptionLabel.Location = new System.Drawing.Point(23, 21);
            this.receivableCaptionLabel.Name = Localization.StringTable.P04V6YILE29(88654);
            this.receivableCaptionLabel.Size = new System.Drawing.Size(113, 33);
            this.receivableCaptionLabel.StateCommon.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88684), 18F);
            this.receivableCaptionLabel.TabIndex = 0;
            this.receivableCaptionLabel.Values.Text = Localization.StringTable.P04V6YILE29(88692);
            // 
            // confirmButton
            // 
            this.confirmButton.Location = new System.Drawing.Point(474, 237);
            this.confirmButton.Name = Localization.StringTable.P04V6YILE29(88704);
            this.confirmButton.Size = new System.Drawing.Size(90, 30);
            this.confirmButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88718), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.confirmButton.TabIndex = 3;
            this.confirmButton.TabStop = false;
            this.confirmButton.Values.Text = Localization.StringTable.P04V6YILE29(88728);
            this.confirmButton.Click += new System.EventHandler(this.ConfirmButtonClick);
            // 
            // actionButton
            // 
            this.actionButton.Location = new System.Drawing.Point(367, 237);
            this.actionButton.Name = Localization.StringTable.P04V6YILE29(88746);
            this.actionButton.Size = new System.Drawing.Size(100, 30);
            this.actionButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(88760), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.actionButton.TabIndex = 2;
            this.actionButton.TabStop = false;
            this.actionButton.Values.Text = Localization.StringTable.P04V6YILE29(88770);
            this.actionButton.Click += new System.EventHandler(this.ActionButtonClick);
            // 
            // Frm销售结账
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 308);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Localization.StringTable.P04V6YILE29(88792);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Localization.StringTable.P04V6YILE29(88810);
            this.Load += new System.EventHandler(this.HandleFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.changePanel)).EndInit();
            this.changePanel.ResumeLayout(false);
            this.changePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentModePanel)).EndInit();
            this.paymentModePanel.ResumeLayout(false);
            this.paymentModePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentPanel)).EndInit();
            this.paymentPanel.ResumeLayout(false);
            this.paymentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.receivablePanel)).EndInit();
            this.receivablePanel.ResumeLayout(false);
            this.receivablePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel mainPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox printCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel headerLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel hintLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel memberCardLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel hintLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel amountLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel quantityLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel hintLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel hintLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel changePanel;
        private SkenuoBlocs.SkMoneyTextBox changeBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton changeVoiceButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel changeUnitLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel changeCaptionLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel paymentModePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel paymentPanel;
        private SkenuoBlocs.SkMoneyTextBox cashBox;
        private SkenuoBlocs.SkMoneyTextBox cardBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel cashCaptionLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel cardCaptionLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton mixedRadio;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton cardRadio;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton cashRadio;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel paymentModeLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton paidVoiceButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel paidUnitLabel;
        private SkenuoBlocs.SkMoneyTextBox paidBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel statusLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel receivablePanel;
        private SkenuoBlocs.SkMoneyTextBox receivableBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton receivableVoiceButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel receivableUnitLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel receivableCaptionLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton confirmButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton actionButton;
    }
}
