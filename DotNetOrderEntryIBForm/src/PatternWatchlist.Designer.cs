namespace DotNet.OrderEntry.IBForm {
    partial class PatternWatchlist {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternWatchlist));
            barManager = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            barTextBoxSymbol = new DevExpress.XtraBars.BarEditItem();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            barComboBoxTimeFrame = new DevExpress.XtraBars.BarEditItem();
            comboBoxTimeFrame = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barCheckExtendedHours = new DevExpress.XtraBars.BarCheckItem();
            barEditManagedAccounts = new DevExpress.XtraBars.BarEditItem();
            ComboBoxManagedAccounts = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barCheckItemTopMost = new DevExpress.XtraBars.BarCheckItem();
            bar5 = new DevExpress.XtraBars.Bar();
            barSchedule = new DevExpress.XtraBars.BarSubItem();
            barTogglePreFirstHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barTogglePreSecondHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barTogglePreThirdHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barTogglePreFourthHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barTogglePreFifthHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barTogglePreLastThirtyMinutes = new DevExpress.XtraBars.BarToggleSwitchItem();
            barToggleFirstThirtyMinutes = new DevExpress.XtraBars.BarToggleSwitchItem();
            barToggleSecondHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barToggleThirdHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barToggleFourthHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barToggleFifthHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barToggleSixthHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barToggleSeventhHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barTogglePostFirstHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barTogglePostSecondHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barTogglePostThirdHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            barTogglePostFourthHour = new DevExpress.XtraBars.BarToggleSwitchItem();
            bar6 = new DevExpress.XtraBars.Bar();
            barCurrentTime = new DevExpress.XtraBars.BarStaticItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            bar2 = new DevExpress.XtraBars.Bar();
            bar3 = new DevExpress.XtraBars.Bar();
            labelControlEMA9Disp = new DevExpress.XtraEditors.LabelControl();
            labelControlEMA9 = new DevExpress.XtraEditors.LabelControl();
            comboBoxOrderType = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxRiskTarget = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxStrategy = new DevExpress.XtraEditors.ComboBoxEdit();
            checkButtonArmed = new DevExpress.XtraEditors.CheckButton();
            bar4 = new DevExpress.XtraBars.Bar();
            labelOrderId = new DevExpress.XtraEditors.LabelControl();
            checkButtonOutsideRTH = new DevExpress.XtraEditors.CheckButton();
            labelControlBuy = new DevExpress.XtraEditors.LabelControl();
            labelControlStop = new DevExpress.XtraEditors.LabelControl();
            labelControlBuyPrice = new DevExpress.XtraEditors.LabelControl();
            labelControlStopPrice = new DevExpress.XtraEditors.LabelControl();
            spinEditAddStop = new DevExpress.XtraEditors.SpinEdit();
            searchPatternLookup = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            labelControlSignal = new DevExpress.XtraEditors.LabelControl();
            labelControlSignalDisp = new DevExpress.XtraEditors.LabelControl();
            labelControlRiskPerTrade = new DevExpress.XtraEditors.LabelControl();
            labelControlRiskPerTradeDisp = new DevExpress.XtraEditors.LabelControl();
            labelControlCurrentBar = new DevExpress.XtraEditors.LabelControl();
            spinEditAddBuy = new DevExpress.XtraEditors.SpinEdit();
            labelControlSymbolName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxTimeFrame).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ComboBoxManagedAccounts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxOrderType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxRiskTarget.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxStrategy.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditAddStop.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchPatternLookup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditAddBuy.Properties).BeginInit();
            SuspendLayout();
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1, bar5, bar6 });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barTextBoxSymbol, barComboBoxTimeFrame, barCheckExtendedHours, barCheckItemTopMost, barEditManagedAccounts, barSchedule, barToggleFirstThirtyMinutes, barToggleSecondHour, barToggleThirdHour, barToggleFourthHour, barToggleFifthHour, barToggleSixthHour, barToggleSeventhHour, barTogglePreFirstHour, barTogglePreSecondHour, barTogglePreLastThirtyMinutes, barTogglePostFirstHour, barTogglePostSecondHour, barTogglePostThirdHour, barTogglePostFourthHour, barCurrentTime, barTogglePreThirdHour, barTogglePreFourthHour, barTogglePreFifthHour });
            barManager.MaxItemId = 28;
            barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextEdit1, comboBoxTimeFrame, ComboBoxManagedAccounts });
            barManager.StatusBar = bar6;
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.FloatLocation = new System.Drawing.Point(333, 134);
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barTextBoxSymbol), new DevExpress.XtraBars.LinkPersistInfo(barComboBoxTimeFrame), new DevExpress.XtraBars.LinkPersistInfo(barCheckExtendedHours), new DevExpress.XtraBars.LinkPersistInfo(barEditManagedAccounts), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemTopMost) });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "Tools";
            // 
            // barTextBoxSymbol
            // 
            barTextBoxSymbol.Caption = "barEditItem1";
            barTextBoxSymbol.Edit = repositoryItemTextEdit1;
            barTextBoxSymbol.Id = 0;
            barTextBoxSymbol.Name = "barTextBoxSymbol";
            barTextBoxSymbol.Size = new System.Drawing.Size(80, 30);
            toolTipTitleItem1.Text = "Symbol";
            superToolTip1.Items.Add(toolTipTitleItem1);
            barTextBoxSymbol.SuperTip = superToolTip1;
            barTextBoxSymbol.EditValueChanged += barTextBoxSymbol_EditValueChanged;
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barComboBoxTimeFrame
            // 
            barComboBoxTimeFrame.Edit = comboBoxTimeFrame;
            barComboBoxTimeFrame.EditWidth = 75;
            barComboBoxTimeFrame.Id = 1;
            barComboBoxTimeFrame.Name = "barComboBoxTimeFrame";
            toolTipTitleItem2.Text = "Candlestick Time Frame";
            superToolTip2.Items.Add(toolTipTitleItem2);
            barComboBoxTimeFrame.SuperTip = superToolTip2;
            barComboBoxTimeFrame.EditValueChanged += barComboBoxTimeFrame_EditValueChanged;
            // 
            // comboBoxTimeFrame
            // 
            comboBoxTimeFrame.AutoHeight = false;
            comboBoxTimeFrame.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxTimeFrame.Items.AddRange(new object[] { "1 Min", "2 Mins", "5 Mins", "15 Mins", "30 Mins", "1 Day" });
            comboBoxTimeFrame.Name = "comboBoxTimeFrame";
            comboBoxTimeFrame.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barCheckExtendedHours
            // 
            barCheckExtendedHours.Caption = "Ext";
            barCheckExtendedHours.Id = 3;
            barCheckExtendedHours.Name = "barCheckExtendedHours";
            barCheckExtendedHours.CheckedChanged += barCheckExtendedHours_CheckedChanged;
            // 
            // barEditManagedAccounts
            // 
            barEditManagedAccounts.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barEditManagedAccounts.Edit = ComboBoxManagedAccounts;
            barEditManagedAccounts.EditWidth = 100;
            barEditManagedAccounts.Id = 8;
            barEditManagedAccounts.Name = "barEditManagedAccounts";
            toolTipTitleItem3.Text = "Account Number";
            superToolTip3.Items.Add(toolTipTitleItem3);
            barEditManagedAccounts.SuperTip = superToolTip3;
            // 
            // ComboBoxManagedAccounts
            // 
            ComboBoxManagedAccounts.AutoHeight = false;
            ComboBoxManagedAccounts.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            ComboBoxManagedAccounts.Name = "ComboBoxManagedAccounts";
            ComboBoxManagedAccounts.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barCheckItemTopMost
            // 
            barCheckItemTopMost.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barCheckItemTopMost.Caption = "Top Most";
            barCheckItemTopMost.Id = 6;
            barCheckItemTopMost.ImageOptions.Image = Properties.Resources.pin;
            barCheckItemTopMost.Name = "barCheckItemTopMost";
            barCheckItemTopMost.CheckedChanged += barCheckItemTopMost_CheckedChanged;
            // 
            // bar5
            // 
            bar5.BarName = "Custom 3";
            bar5.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Right;
            bar5.DockCol = 0;
            bar5.DockRow = 0;
            bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
            bar5.FloatLocation = new System.Drawing.Point(-1236, 196);
            bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barSchedule) });
            bar5.Offset = 4;
            bar5.OptionsBar.AllowQuickCustomization = false;
            bar5.OptionsBar.DrawDragBorder = false;
            bar5.Text = "Custom 3";
            // 
            // barSchedule
            // 
            barSchedule.Caption = "Schedule";
            barSchedule.Id = 9;
            barSchedule.ImageOptions.SvgImage = Properties.Resources.bo_scheduler;
            barSchedule.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barTogglePreFirstHour), new DevExpress.XtraBars.LinkPersistInfo(barTogglePreSecondHour), new DevExpress.XtraBars.LinkPersistInfo(barTogglePreThirdHour), new DevExpress.XtraBars.LinkPersistInfo(barTogglePreFourthHour), new DevExpress.XtraBars.LinkPersistInfo(barTogglePreFifthHour), new DevExpress.XtraBars.LinkPersistInfo(barTogglePreLastThirtyMinutes), new DevExpress.XtraBars.LinkPersistInfo(barToggleFirstThirtyMinutes, true), new DevExpress.XtraBars.LinkPersistInfo(barToggleSecondHour), new DevExpress.XtraBars.LinkPersistInfo(barToggleThirdHour), new DevExpress.XtraBars.LinkPersistInfo(barToggleFourthHour), new DevExpress.XtraBars.LinkPersistInfo(barToggleFifthHour), new DevExpress.XtraBars.LinkPersistInfo(barToggleSixthHour), new DevExpress.XtraBars.LinkPersistInfo(barToggleSeventhHour), new DevExpress.XtraBars.LinkPersistInfo(barTogglePostFirstHour, true), new DevExpress.XtraBars.LinkPersistInfo(barTogglePostSecondHour), new DevExpress.XtraBars.LinkPersistInfo(barTogglePostThirdHour), new DevExpress.XtraBars.LinkPersistInfo(barTogglePostFourthHour) });
            barSchedule.Name = "barSchedule";
            barSchedule.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barTogglePreFirstHour
            // 
            barTogglePreFirstHour.Caption = "Pre First Hour (4:00-5:00)";
            barTogglePreFirstHour.Id = 17;
            barTogglePreFirstHour.Name = "barTogglePreFirstHour";
            barTogglePreFirstHour.CheckedChanged += barTogglePreFirstHour_CheckedChanged;
            // 
            // barTogglePreSecondHour
            // 
            barTogglePreSecondHour.Caption = "Pre Second Hour (5:00-6:00)";
            barTogglePreSecondHour.Id = 18;
            barTogglePreSecondHour.Name = "barTogglePreSecondHour";
            barTogglePreSecondHour.CheckedChanged += barTogglePreSecondHour_CheckedChanged;
            // 
            // barTogglePreThirdHour
            // 
            barTogglePreThirdHour.Caption = "Pre Third Hour (6:00-7:00)";
            barTogglePreThirdHour.Id = 25;
            barTogglePreThirdHour.Name = "barTogglePreThirdHour";
            barTogglePreThirdHour.CheckedChanged += barTogglePreThirdHour_CheckedChanged;
            // 
            // barTogglePreFourthHour
            // 
            barTogglePreFourthHour.Caption = "Pre Fourth Hour (7:00-8:00)";
            barTogglePreFourthHour.Id = 26;
            barTogglePreFourthHour.Name = "barTogglePreFourthHour";
            barTogglePreFourthHour.CheckedChanged += barTogglePreFourthHour_CheckedChanged;
            // 
            // barTogglePreFifthHour
            // 
            barTogglePreFifthHour.Caption = "Pre Fifth Hour (8:00-9:00)";
            barTogglePreFifthHour.Id = 27;
            barTogglePreFifthHour.Name = "barTogglePreFifthHour";
            barTogglePreFifthHour.CheckedChanged += barTogglePreFifthHour_CheckedChanged;
            // 
            // barTogglePreLastThirtyMinutes
            // 
            barTogglePreLastThirtyMinutes.Caption = "Pre Last 30 Minutes (9:00-9:30)";
            barTogglePreLastThirtyMinutes.Id = 19;
            barTogglePreLastThirtyMinutes.Name = "barTogglePreLastThirtyMinutes";
            barTogglePreLastThirtyMinutes.CheckedChanged += barTogglePreLastThirtyMinutes_CheckedChanged;
            // 
            // barToggleFirstThirtyMinutes
            // 
            barToggleFirstThirtyMinutes.Caption = "First 30 Minutes (9:30-10:00)";
            barToggleFirstThirtyMinutes.Id = 10;
            barToggleFirstThirtyMinutes.Name = "barToggleFirstThirtyMinutes";
            barToggleFirstThirtyMinutes.CheckedChanged += barToggleFirstThirtyMinutes_CheckedChanged;
            // 
            // barToggleSecondHour
            // 
            barToggleSecondHour.BindableChecked = true;
            barToggleSecondHour.Caption = "Second Hour (10:00-11:00)";
            barToggleSecondHour.Checked = true;
            barToggleSecondHour.Id = 11;
            barToggleSecondHour.Name = "barToggleSecondHour";
            barToggleSecondHour.CheckedChanged += barToggleSecondHour_CheckedChanged;
            // 
            // barToggleThirdHour
            // 
            barToggleThirdHour.BindableChecked = true;
            barToggleThirdHour.Caption = "Third Hour (11:00-12:00)";
            barToggleThirdHour.Checked = true;
            barToggleThirdHour.Id = 12;
            barToggleThirdHour.Name = "barToggleThirdHour";
            barToggleThirdHour.CheckedChanged += barToggleThirdHour_CheckedChanged;
            // 
            // barToggleFourthHour
            // 
            barToggleFourthHour.BindableChecked = true;
            barToggleFourthHour.Caption = "Fourth Hour (12:00-1:00)";
            barToggleFourthHour.Checked = true;
            barToggleFourthHour.Id = 13;
            barToggleFourthHour.Name = "barToggleFourthHour";
            barToggleFourthHour.CheckedChanged += barToggleFourthHour_CheckedChanged;
            // 
            // barToggleFifthHour
            // 
            barToggleFifthHour.BindableChecked = true;
            barToggleFifthHour.Caption = "Fifth Hour (1:00-2:00)";
            barToggleFifthHour.Checked = true;
            barToggleFifthHour.Id = 14;
            barToggleFifthHour.Name = "barToggleFifthHour";
            barToggleFifthHour.CheckedChanged += barToggleFifthHour_CheckedChanged;
            // 
            // barToggleSixthHour
            // 
            barToggleSixthHour.Caption = "Sixth Hour (2:00-3:00)";
            barToggleSixthHour.Id = 15;
            barToggleSixthHour.Name = "barToggleSixthHour";
            barToggleSixthHour.CheckedChanged += barToggleSixthHour_CheckedChanged;
            // 
            // barToggleSeventhHour
            // 
            barToggleSeventhHour.BindableChecked = true;
            barToggleSeventhHour.Caption = "Seventh Hour (3:00-4:00)";
            barToggleSeventhHour.Checked = true;
            barToggleSeventhHour.Id = 16;
            barToggleSeventhHour.Name = "barToggleSeventhHour";
            barToggleSeventhHour.CheckedChanged += barToggleSeventhHour_CheckedChanged;
            // 
            // barTogglePostFirstHour
            // 
            barTogglePostFirstHour.Caption = "Post First Hour (4:00-5:00)";
            barTogglePostFirstHour.Id = 20;
            barTogglePostFirstHour.Name = "barTogglePostFirstHour";
            barTogglePostFirstHour.CheckedChanged += barTogglePostFirstHour_CheckedChanged;
            // 
            // barTogglePostSecondHour
            // 
            barTogglePostSecondHour.Caption = "Post Second Hour (5:00-6:00)";
            barTogglePostSecondHour.Id = 21;
            barTogglePostSecondHour.Name = "barTogglePostSecondHour";
            barTogglePostSecondHour.CheckedChanged += barTogglePostSecondHour_CheckedChanged;
            // 
            // barTogglePostThirdHour
            // 
            barTogglePostThirdHour.Caption = "Post Third Hour (6:00-7:00)";
            barTogglePostThirdHour.Id = 22;
            barTogglePostThirdHour.Name = "barTogglePostThirdHour";
            barTogglePostThirdHour.CheckedChanged += barTogglePostThirdHour_CheckedChanged;
            // 
            // barTogglePostFourthHour
            // 
            barTogglePostFourthHour.Caption = "Post Fourth Hour (7:00-8:00)";
            barTogglePostFourthHour.Id = 23;
            barTogglePostFourthHour.Name = "barTogglePostFourthHour";
            barTogglePostFourthHour.CheckedChanged += barTogglePostFourthHour_CheckedChanged;
            // 
            // bar6
            // 
            bar6.BarName = "Custom 4";
            bar6.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar6.DockCol = 0;
            bar6.DockRow = 0;
            bar6.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barCurrentTime) });
            bar6.OptionsBar.AllowQuickCustomization = false;
            bar6.OptionsBar.DrawDragBorder = false;
            bar6.OptionsBar.UseWholeRow = true;
            bar6.Text = "Custom 4";
            // 
            // barCurrentTime
            // 
            barCurrentTime.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barCurrentTime.Caption = "Current Time";
            barCurrentTime.Id = 24;
            barCurrentTime.Name = "barCurrentTime";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(3, 3);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new System.Drawing.Size(448, 30);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(3, 205);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new System.Drawing.Size(448, 22);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(3, 33);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new System.Drawing.Size(0, 172);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(425, 33);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new System.Drawing.Size(26, 172);
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barTextBoxSymbol), new DevExpress.XtraBars.LinkPersistInfo(barComboBoxTimeFrame), new DevExpress.XtraBars.LinkPersistInfo(barCheckExtendedHours), new DevExpress.XtraBars.LinkPersistInfo(barCheckItemTopMost) });
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barTextBoxSymbol) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // labelControlEMA9Disp
            // 
            labelControlEMA9Disp.Location = new System.Drawing.Point(348, 79);
            labelControlEMA9Disp.Name = "labelControlEMA9Disp";
            labelControlEMA9Disp.Size = new System.Drawing.Size(4, 13);
            labelControlEMA9Disp.TabIndex = 19;
            labelControlEMA9Disp.Text = "-";
            // 
            // labelControlEMA9
            // 
            labelControlEMA9.Location = new System.Drawing.Point(292, 79);
            labelControlEMA9.Name = "labelControlEMA9";
            labelControlEMA9.Size = new System.Drawing.Size(35, 13);
            labelControlEMA9.TabIndex = 20;
            labelControlEMA9.Text = "EMA(9)";
            // 
            // comboBoxOrderType
            // 
            comboBoxOrderType.Location = new System.Drawing.Point(179, 133);
            comboBoxOrderType.MenuManager = barManager;
            comboBoxOrderType.Name = "comboBoxOrderType";
            comboBoxOrderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxOrderType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxOrderType.Size = new System.Drawing.Size(100, 20);
            toolTipTitleItem4.Text = "Order Type";
            superToolTip4.Items.Add(toolTipTitleItem4);
            comboBoxOrderType.SuperTip = superToolTip4;
            comboBoxOrderType.TabIndex = 36;
            // 
            // comboBoxRiskTarget
            // 
            comboBoxRiskTarget.Location = new System.Drawing.Point(12, 134);
            comboBoxRiskTarget.MenuManager = barManager;
            comboBoxRiskTarget.Name = "comboBoxRiskTarget";
            comboBoxRiskTarget.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxRiskTarget.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxRiskTarget.Size = new System.Drawing.Size(55, 20);
            toolTipTitleItem5.Text = "Risk Target";
            superToolTip5.Items.Add(toolTipTitleItem5);
            comboBoxRiskTarget.SuperTip = superToolTip5;
            comboBoxRiskTarget.TabIndex = 41;
            // 
            // comboBoxStrategy
            // 
            comboBoxStrategy.Location = new System.Drawing.Point(73, 133);
            comboBoxStrategy.MenuManager = barManager;
            comboBoxStrategy.Name = "comboBoxStrategy";
            comboBoxStrategy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxStrategy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxStrategy.Size = new System.Drawing.Size(100, 20);
            toolTipTitleItem6.Text = "Target Strategy";
            superToolTip6.Items.Add(toolTipTitleItem6);
            comboBoxStrategy.SuperTip = superToolTip6;
            comboBoxStrategy.TabIndex = 42;
            // 
            // checkButtonArmed
            // 
            checkButtonArmed.Checked = true;
            checkButtonArmed.Location = new System.Drawing.Point(374, 132);
            checkButtonArmed.Name = "checkButtonArmed";
            checkButtonArmed.Size = new System.Drawing.Size(49, 23);
            toolTipTitleItem7.Text = "Automatically Transmits Orders";
            superToolTip7.Items.Add(toolTipTitleItem7);
            checkButtonArmed.SuperTip = superToolTip7;
            checkButtonArmed.TabIndex = 49;
            checkButtonArmed.Text = "Armed";
            // 
            // bar4
            // 
            bar4.BarName = "Custom 3";
            bar4.DockCol = 0;
            bar4.DockRow = 1;
            bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar4.Text = "Custom 3";
            // 
            // labelOrderId
            // 
            labelOrderId.Location = new System.Drawing.Point(15, 161);
            labelOrderId.Name = "labelOrderId";
            labelOrderId.Size = new System.Drawing.Size(4, 13);
            toolTipTitleItem8.Text = "Order ID";
            superToolTip8.Items.Add(toolTipTitleItem8);
            labelOrderId.SuperTip = superToolTip8;
            labelOrderId.TabIndex = 54;
            labelOrderId.Text = "-";
            // 
            // checkButtonOutsideRTH
            // 
            checkButtonOutsideRTH.Checked = true;
            checkButtonOutsideRTH.Location = new System.Drawing.Point(374, 159);
            checkButtonOutsideRTH.Name = "checkButtonOutsideRTH";
            checkButtonOutsideRTH.Size = new System.Drawing.Size(49, 23);
            toolTipTitleItem9.Text = "Outside Regular Trading Hours";
            superToolTip9.Items.Add(toolTipTitleItem9);
            checkButtonOutsideRTH.SuperTip = superToolTip9;
            checkButtonOutsideRTH.TabIndex = 60;
            checkButtonOutsideRTH.Text = "Out RTH";
            // 
            // labelControlBuy
            // 
            labelControlBuy.Location = new System.Drawing.Point(73, 162);
            labelControlBuy.Name = "labelControlBuy";
            labelControlBuy.Size = new System.Drawing.Size(18, 13);
            labelControlBuy.TabIndex = 65;
            labelControlBuy.Text = "Buy";
            // 
            // labelControlStop
            // 
            labelControlStop.Location = new System.Drawing.Point(179, 162);
            labelControlStop.Name = "labelControlStop";
            labelControlStop.Size = new System.Drawing.Size(22, 13);
            labelControlStop.TabIndex = 67;
            labelControlStop.Text = "Stop";
            // 
            // labelControlBuyPrice
            // 
            labelControlBuyPrice.Location = new System.Drawing.Point(73, 184);
            labelControlBuyPrice.Name = "labelControlBuyPrice";
            labelControlBuyPrice.Size = new System.Drawing.Size(4, 13);
            labelControlBuyPrice.TabIndex = 68;
            labelControlBuyPrice.Text = "-";
            // 
            // labelControlStopPrice
            // 
            labelControlStopPrice.Location = new System.Drawing.Point(179, 184);
            labelControlStopPrice.Name = "labelControlStopPrice";
            labelControlStopPrice.Size = new System.Drawing.Size(4, 13);
            labelControlStopPrice.TabIndex = 69;
            labelControlStopPrice.Text = "-";
            // 
            // spinEditAddStop
            // 
            spinEditAddStop.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditAddStop.Location = new System.Drawing.Point(210, 159);
            spinEditAddStop.MenuManager = barManager;
            spinEditAddStop.Name = "spinEditAddStop";
            spinEditAddStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditAddStop.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            spinEditAddStop.Size = new System.Drawing.Size(69, 20);
            toolTipTitleItem10.Text = "Increase Stop Loss";
            toolTipItem1.Text = "This will increase the stop loss of the bracket order.";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem1);
            spinEditAddStop.SuperTip = superToolTip10;
            spinEditAddStop.TabIndex = 79;
            // 
            // searchPatternLookup
            // 
            searchPatternLookup.EditValue = "[Select Patternl]";
            searchPatternLookup.Location = new System.Drawing.Point(8, 73);
            searchPatternLookup.MenuManager = barManager;
            searchPatternLookup.Name = "searchPatternLookup";
            searchPatternLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchPatternLookup.Properties.NullText = "[Select Pattern]";
            searchPatternLookup.Properties.PopupFormSize = new System.Drawing.Size(400, 250);
            searchPatternLookup.Properties.PopupView = searchLookUpEdit1View;
            searchPatternLookup.Size = new System.Drawing.Size(227, 20);
            searchPatternLookup.TabIndex = 84;
            searchPatternLookup.EditValueChanged += searchPatternLookup_EditValueChanged;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControlSignal
            // 
            labelControlSignal.Location = new System.Drawing.Point(16, 112);
            labelControlSignal.Name = "labelControlSignal";
            labelControlSignal.Size = new System.Drawing.Size(32, 13);
            labelControlSignal.TabIndex = 89;
            labelControlSignal.Text = "Signal:";
            // 
            // labelControlSignalDisp
            // 
            labelControlSignalDisp.Location = new System.Drawing.Point(54, 112);
            labelControlSignalDisp.Name = "labelControlSignalDisp";
            labelControlSignalDisp.Size = new System.Drawing.Size(4, 13);
            labelControlSignalDisp.TabIndex = 90;
            labelControlSignalDisp.Text = "-";
            // 
            // labelControlRiskPerTrade
            // 
            labelControlRiskPerTrade.Location = new System.Drawing.Point(288, 112);
            labelControlRiskPerTrade.Name = "labelControlRiskPerTrade";
            labelControlRiskPerTrade.Size = new System.Drawing.Size(73, 13);
            labelControlRiskPerTrade.TabIndex = 95;
            labelControlRiskPerTrade.Text = "Risk Per Trade:";
            // 
            // labelControlRiskPerTradeDisp
            // 
            labelControlRiskPerTradeDisp.Location = new System.Drawing.Point(364, 112);
            labelControlRiskPerTradeDisp.Name = "labelControlRiskPerTradeDisp";
            labelControlRiskPerTradeDisp.Size = new System.Drawing.Size(4, 13);
            labelControlRiskPerTradeDisp.TabIndex = 96;
            labelControlRiskPerTradeDisp.Text = "-";
            // 
            // labelControlCurrentBar
            // 
            labelControlCurrentBar.Location = new System.Drawing.Point(9, 52);
            labelControlCurrentBar.Name = "labelControlCurrentBar";
            labelControlCurrentBar.Size = new System.Drawing.Size(4, 13);
            labelControlCurrentBar.TabIndex = 101;
            labelControlCurrentBar.Text = "-";
            // 
            // spinEditAddBuy
            // 
            spinEditAddBuy.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditAddBuy.Location = new System.Drawing.Point(104, 158);
            spinEditAddBuy.MenuManager = barManager;
            spinEditAddBuy.Name = "spinEditAddBuy";
            spinEditAddBuy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditAddBuy.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            spinEditAddBuy.Size = new System.Drawing.Size(69, 20);
            toolTipTitleItem11.Text = "Increase Buy Price";
            toolTipItem2.Text = "This will increase the buy price of the bracket order.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem2);
            spinEditAddBuy.SuperTip = superToolTip11;
            spinEditAddBuy.TabIndex = 106;
            // 
            // labelControlSymbolName
            // 
            labelControlSymbolName.Location = new System.Drawing.Point(9, 33);
            labelControlSymbolName.Name = "labelControlSymbolName";
            labelControlSymbolName.Size = new System.Drawing.Size(4, 13);
            labelControlSymbolName.TabIndex = 111;
            labelControlSymbolName.Text = "-";
            // 
            // PatternWatchlist
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(454, 230);
            Controls.Add(labelControlSymbolName);
            Controls.Add(checkButtonArmed);
            Controls.Add(checkButtonOutsideRTH);
            Controls.Add(spinEditAddBuy);
            Controls.Add(labelControlCurrentBar);
            Controls.Add(labelControlRiskPerTradeDisp);
            Controls.Add(labelControlRiskPerTrade);
            Controls.Add(labelControlSignalDisp);
            Controls.Add(labelControlSignal);
            Controls.Add(searchPatternLookup);
            Controls.Add(spinEditAddStop);
            Controls.Add(labelControlStopPrice);
            Controls.Add(labelControlBuyPrice);
            Controls.Add(labelControlStop);
            Controls.Add(labelControlBuy);
            Controls.Add(labelOrderId);
            Controls.Add(comboBoxStrategy);
            Controls.Add(comboBoxRiskTarget);
            Controls.Add(comboBoxOrderType);
            Controls.Add(labelControlEMA9);
            Controls.Add(labelControlEMA9Disp);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("PatternWatchlist.IconOptions.Icon");
            Name = "PatternWatchlist";
            Padding = new System.Windows.Forms.Padding(3);
            Text = "Pattern Watchlist";
            FormClosing += PatternWatchlist_FormClosing;
            Load += PatternWatchlist_Load;
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxTimeFrame).EndInit();
            ((System.ComponentModel.ISupportInitialize)ComboBoxManagedAccounts).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxOrderType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxRiskTarget.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxStrategy.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditAddStop.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchPatternLookup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditAddBuy.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarEditItem barTextBoxSymbol;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barComboBoxTimeFrame;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxTimeFrame;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl labelControlEMA9;
        private DevExpress.XtraEditors.LabelControl labelControlEMA9Disp;
        private DevExpress.XtraBars.BarCheckItem barCheckExtendedHours;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarCheckItem barCheckItemTopMost;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxOrderType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxRiskTarget;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxStrategy;
        private DevExpress.XtraEditors.CheckButton checkButtonArmed;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.BarEditItem barEditManagedAccounts;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxManagedAccounts;
        private DevExpress.XtraEditors.LabelControl labelOrderId;
        private DevExpress.XtraEditors.CheckButton checkButtonOutsideRTH;
        private DevExpress.XtraEditors.LabelControl labelControlStopPrice;
        private DevExpress.XtraEditors.LabelControl labelControlBuyPrice;
        private DevExpress.XtraEditors.LabelControl labelControlStop;
        private DevExpress.XtraEditors.LabelControl labelControlBuy;
        private DevExpress.XtraEditors.SpinEdit spinEditAddStop;
        private DevExpress.XtraEditors.SearchLookUpEdit searchPatternLookup;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControlSignalDisp;
        private DevExpress.XtraEditors.LabelControl labelControlSignal;
        private DevExpress.XtraEditors.LabelControl labelControlRiskPerTradeDisp;
        private DevExpress.XtraEditors.LabelControl labelControlRiskPerTrade;
        private DevExpress.XtraEditors.LabelControl labelControlCurrentBar;
        private DevExpress.XtraEditors.SpinEdit spinEditAddBuy;
        private DevExpress.XtraBars.Bar bar5;
        private DevExpress.XtraBars.BarSubItem barSchedule;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleFirstThirtyMinutes;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSecondHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleThirdHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleFourthHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleFifthHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSixthHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSeventhHour;
        private DevExpress.XtraEditors.LabelControl labelControlSymbolName;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePreFirstHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePreSecondHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePreLastThirtyMinutes;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePostFirstHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePostSecondHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePostThirdHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePostFourthHour;
        private DevExpress.XtraBars.Bar bar6;
        private DevExpress.XtraBars.BarStaticItem barCurrentTime;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePreThirdHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePreFourthHour;
        private DevExpress.XtraBars.BarToggleSwitchItem barTogglePreFifthHour;
    }
}
