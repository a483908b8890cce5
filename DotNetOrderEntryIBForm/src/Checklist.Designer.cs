namespace DotNet.OrderEntry.IBForm
{
    partial class Checklist
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Checklist));
            this.labelAvgDailVolDay = new System.Windows.Forms.Label();
            this.labelSpread = new System.Windows.Forms.Label();
            this.labelSpreadDisp = new System.Windows.Forms.Label();
            this.labelAvgDailVolDayDisp = new System.Windows.Forms.Label();
            this.labelVolume = new System.Windows.Forms.Label();
            this.labelVolumeDisp = new System.Windows.Forms.Label();
            this.labelShortableSharesDisp = new System.Windows.Forms.Label();
            this.labelShortableShares = new System.Windows.Forms.Label();
            this.labelLowDayDisp = new System.Windows.Forms.Label();
            this.labelLowDay = new System.Windows.Forms.Label();
            this.labelHighDayDisp = new System.Windows.Forms.Label();
            this.labelHighDay = new System.Windows.Forms.Label();
            this.labelRiskToSpreadRatioDisp = new System.Windows.Forms.Label();
            this.labelRiskToSpreadRatio = new System.Windows.Forms.Label();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.labelSpreadMaxDisp = new System.Windows.Forms.Label();
            this.labelSpreadMax = new System.Windows.Forms.Label();
            this.labelRiskToSpreadRatioMin = new System.Windows.Forms.Label();
            this.labelRiskToSpreadRatioMinDisp = new System.Windows.Forms.Label();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barCheckItemTopMost = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItemSymbol = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.labelDeltaDisp = new System.Windows.Forms.Label();
            this.labelDelta = new System.Windows.Forms.Label();
            this.labelGammaDisp = new System.Windows.Forms.Label();
            this.labelGamma = new System.Windows.Forms.Label();
            this.labelVegaDisp = new System.Windows.Forms.Label();
            this.labelVega = new System.Windows.Forms.Label();
            this.labelThetaDisp = new System.Windows.Forms.Label();
            this.labelTheta = new System.Windows.Forms.Label();
            this.labelImpliedVolatilityDisp = new System.Windows.Forms.Label();
            this.labelImpliedVolatility = new System.Windows.Forms.Label();
            this.accordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionContentContainer1 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.accordionControlElementOptionGreeks = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).BeginInit();
            this.accordionControl.SuspendLayout();
            this.accordionContentContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAvgDailVolDay
            // 
            this.labelAvgDailVolDay.AutoSize = true;
            this.labelAvgDailVolDay.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelAvgDailVolDay.Location = new System.Drawing.Point(19, 75);
            this.labelAvgDailVolDay.Name = "labelAvgDailVolDay";
            this.labelAvgDailVolDay.Size = new System.Drawing.Size(126, 19);
            this.labelAvgDailVolDay.TabIndex = 0;
            this.labelAvgDailVolDay.Text = "Average Volume";
            // 
            // labelSpread
            // 
            this.labelSpread.AutoSize = true;
            this.labelSpread.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelSpread.Location = new System.Drawing.Point(87, 191);
            this.labelSpread.Name = "labelSpread";
            this.labelSpread.Size = new System.Drawing.Size(58, 19);
            this.labelSpread.TabIndex = 2;
            this.labelSpread.Text = "Spread";
            // 
            // labelSpreadDisp
            // 
            this.labelSpreadDisp.AutoSize = true;
            this.labelSpreadDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelSpreadDisp.Location = new System.Drawing.Point(160, 191);
            this.labelSpreadDisp.Name = "labelSpreadDisp";
            this.labelSpreadDisp.Size = new System.Drawing.Size(15, 19);
            this.labelSpreadDisp.TabIndex = 3;
            this.labelSpreadDisp.Text = "-";
            // 
            // labelAvgDailVolDayDisp
            // 
            this.labelAvgDailVolDayDisp.AutoSize = true;
            this.labelAvgDailVolDayDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelAvgDailVolDayDisp.Location = new System.Drawing.Point(160, 75);
            this.labelAvgDailVolDayDisp.Name = "labelAvgDailVolDayDisp";
            this.labelAvgDailVolDayDisp.Size = new System.Drawing.Size(15, 19);
            this.labelAvgDailVolDayDisp.TabIndex = 4;
            this.labelAvgDailVolDayDisp.Text = "-";
            // 
            // labelVolume
            // 
            this.labelVolume.AutoSize = true;
            this.labelVolume.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelVolume.Location = new System.Drawing.Point(82, 46);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(63, 19);
            this.labelVolume.TabIndex = 5;
            this.labelVolume.Text = "Volume";
            // 
            // labelVolumeDisp
            // 
            this.labelVolumeDisp.AutoSize = true;
            this.labelVolumeDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelVolumeDisp.Location = new System.Drawing.Point(160, 46);
            this.labelVolumeDisp.Name = "labelVolumeDisp";
            this.labelVolumeDisp.Size = new System.Drawing.Size(15, 19);
            this.labelVolumeDisp.TabIndex = 6;
            this.labelVolumeDisp.Text = "-";
            // 
            // labelShortableSharesDisp
            // 
            this.labelShortableSharesDisp.AutoSize = true;
            this.labelShortableSharesDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelShortableSharesDisp.Location = new System.Drawing.Point(160, 104);
            this.labelShortableSharesDisp.Name = "labelShortableSharesDisp";
            this.labelShortableSharesDisp.Size = new System.Drawing.Size(15, 19);
            this.labelShortableSharesDisp.TabIndex = 8;
            this.labelShortableSharesDisp.Text = "-";
            // 
            // labelShortableShares
            // 
            this.labelShortableShares.AutoSize = true;
            this.labelShortableShares.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelShortableShares.Location = new System.Drawing.Point(17, 104);
            this.labelShortableShares.Name = "labelShortableShares";
            this.labelShortableShares.Size = new System.Drawing.Size(128, 19);
            this.labelShortableShares.TabIndex = 7;
            this.labelShortableShares.Text = "Shortable Shares";
            // 
            // labelLowDayDisp
            // 
            this.labelLowDayDisp.AutoSize = true;
            this.labelLowDayDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelLowDayDisp.Location = new System.Drawing.Point(160, 162);
            this.labelLowDayDisp.Name = "labelLowDayDisp";
            this.labelLowDayDisp.Size = new System.Drawing.Size(15, 19);
            this.labelLowDayDisp.TabIndex = 10;
            this.labelLowDayDisp.Text = "-";
            // 
            // labelLowDay
            // 
            this.labelLowDay.AutoSize = true;
            this.labelLowDay.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelLowDay.Location = new System.Drawing.Point(75, 162);
            this.labelLowDay.Name = "labelLowDay";
            this.labelLowDay.Size = new System.Drawing.Size(70, 19);
            this.labelLowDay.TabIndex = 9;
            this.labelLowDay.Text = "Low Day";
            // 
            // labelHighDayDisp
            // 
            this.labelHighDayDisp.AutoSize = true;
            this.labelHighDayDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelHighDayDisp.Location = new System.Drawing.Point(160, 133);
            this.labelHighDayDisp.Name = "labelHighDayDisp";
            this.labelHighDayDisp.Size = new System.Drawing.Size(15, 19);
            this.labelHighDayDisp.TabIndex = 12;
            this.labelHighDayDisp.Text = "-";
            // 
            // labelHighDay
            // 
            this.labelHighDay.AutoSize = true;
            this.labelHighDay.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelHighDay.Location = new System.Drawing.Point(71, 133);
            this.labelHighDay.Name = "labelHighDay";
            this.labelHighDay.Size = new System.Drawing.Size(74, 19);
            this.labelHighDay.TabIndex = 11;
            this.labelHighDay.Text = "High Day";
            // 
            // labelRiskToSpreadRatioDisp
            // 
            this.labelRiskToSpreadRatioDisp.AutoSize = true;
            this.labelRiskToSpreadRatioDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelRiskToSpreadRatioDisp.Location = new System.Drawing.Point(168, 407);
            this.labelRiskToSpreadRatioDisp.Name = "labelRiskToSpreadRatioDisp";
            this.labelRiskToSpreadRatioDisp.Size = new System.Drawing.Size(15, 19);
            this.labelRiskToSpreadRatioDisp.TabIndex = 14;
            this.labelRiskToSpreadRatioDisp.Text = "-";
            this.labelRiskToSpreadRatioDisp.Visible = false;
            // 
            // labelRiskToSpreadRatio
            // 
            this.labelRiskToSpreadRatio.AutoSize = true;
            this.labelRiskToSpreadRatio.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelRiskToSpreadRatio.Location = new System.Drawing.Point(12, 407);
            this.labelRiskToSpreadRatio.Name = "labelRiskToSpreadRatio";
            this.labelRiskToSpreadRatio.Size = new System.Drawing.Size(134, 19);
            this.labelRiskToSpreadRatio.TabIndex = 13;
            this.labelRiskToSpreadRatio.Text = "Risk/Spread Ratio";
            this.labelRiskToSpreadRatio.Visible = false;
            // 
            // bar1
            // 
            this.bar1.BarName = "Main Menu";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 2";
            // 
            // labelSpreadMaxDisp
            // 
            this.labelSpreadMaxDisp.AutoSize = true;
            this.labelSpreadMaxDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelSpreadMaxDisp.Location = new System.Drawing.Point(254, 191);
            this.labelSpreadMaxDisp.Name = "labelSpreadMaxDisp";
            this.labelSpreadMaxDisp.Size = new System.Drawing.Size(32, 19);
            this.labelSpreadMaxDisp.TabIndex = 45;
            this.labelSpreadMaxDisp.Text = "0.0";
            // 
            // labelSpreadMax
            // 
            this.labelSpreadMax.AutoSize = true;
            this.labelSpreadMax.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelSpreadMax.Location = new System.Drawing.Point(206, 191);
            this.labelSpreadMax.Name = "labelSpreadMax";
            this.labelSpreadMax.Size = new System.Drawing.Size(37, 19);
            this.labelSpreadMax.TabIndex = 46;
            this.labelSpreadMax.Text = "Max";
            // 
            // labelRiskToSpreadRatioMin
            // 
            this.labelRiskToSpreadRatioMin.AutoSize = true;
            this.labelRiskToSpreadRatioMin.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelRiskToSpreadRatioMin.Location = new System.Drawing.Point(217, 407);
            this.labelRiskToSpreadRatioMin.Name = "labelRiskToSpreadRatioMin";
            this.labelRiskToSpreadRatioMin.Size = new System.Drawing.Size(34, 19);
            this.labelRiskToSpreadRatioMin.TabIndex = 52;
            this.labelRiskToSpreadRatioMin.Text = "Min";
            this.labelRiskToSpreadRatioMin.Visible = false;
            // 
            // labelRiskToSpreadRatioMinDisp
            // 
            this.labelRiskToSpreadRatioMinDisp.AutoSize = true;
            this.labelRiskToSpreadRatioMinDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelRiskToSpreadRatioMinDisp.Location = new System.Drawing.Point(262, 407);
            this.labelRiskToSpreadRatioMinDisp.Name = "labelRiskToSpreadRatioMinDisp";
            this.labelRiskToSpreadRatioMinDisp.Size = new System.Drawing.Size(32, 19);
            this.labelRiskToSpreadRatioMinDisp.TabIndex = 51;
            this.labelRiskToSpreadRatioMinDisp.Text = "0.0";
            this.labelRiskToSpreadRatioMinDisp.Visible = false;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barCheckItemTopMost,
            this.barEditItemSymbol});
            this.barManager.MainMenu = this.bar3;
            this.barManager.MaxItemId = 7;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3});
            // 
            // bar3
            // 
            this.bar3.BarName = "Main menu";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemTopMost),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemSymbol)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.MinHeight = 30;
            this.bar3.OptionsBar.MultiLine = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Main menu";
            // 
            // barCheckItemTopMost
            // 
            this.barCheckItemTopMost.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCheckItemTopMost.Id = 0;
            this.barCheckItemTopMost.ImageOptions.Image = global::DotNet.OrderEntry.IBForm.Properties.Resources.pin;
            this.barCheckItemTopMost.Name = "barCheckItemTopMost";
            this.barCheckItemTopMost.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemTopMost_CheckedChanged);
            // 
            // barEditItemSymbol
            // 
            this.barEditItemSymbol.CanOpenEdit = false;
            this.barEditItemSymbol.Caption = "barEditItem2";
            this.barEditItemSymbol.Edit = this.repositoryItemTextEdit3;
            this.barEditItemSymbol.EditWidth = 130;
            this.barEditItemSymbol.Id = 6;
            this.barEditItemSymbol.Name = "barEditItemSymbol";
            this.barEditItemSymbol.EditValueChanged += new System.EventHandler(this.barEditItemSymbol_EditValueChanged);
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            this.repositoryItemTextEdit3.ReadOnly = true;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(3, 3);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(320, 30);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(3, 436);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(320, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(3, 33);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 403);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(323, 33);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 403);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ReadOnly = true;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // labelDeltaDisp
            // 
            this.labelDeltaDisp.AutoSize = true;
            this.labelDeltaDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelDeltaDisp.Location = new System.Drawing.Point(151, 37);
            this.labelDeltaDisp.Name = "labelDeltaDisp";
            this.labelDeltaDisp.Size = new System.Drawing.Size(15, 19);
            this.labelDeltaDisp.TabIndex = 58;
            this.labelDeltaDisp.Text = "-";
            // 
            // labelDelta
            // 
            this.labelDelta.AutoSize = true;
            this.labelDelta.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelDelta.Location = new System.Drawing.Point(91, 37);
            this.labelDelta.Name = "labelDelta";
            this.labelDelta.Size = new System.Drawing.Size(45, 19);
            this.labelDelta.TabIndex = 57;
            this.labelDelta.Text = "Delta";
            // 
            // labelGammaDisp
            // 
            this.labelGammaDisp.AutoSize = true;
            this.labelGammaDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelGammaDisp.Location = new System.Drawing.Point(151, 65);
            this.labelGammaDisp.Name = "labelGammaDisp";
            this.labelGammaDisp.Size = new System.Drawing.Size(15, 19);
            this.labelGammaDisp.TabIndex = 60;
            this.labelGammaDisp.Text = "-";
            // 
            // labelGamma
            // 
            this.labelGamma.AutoSize = true;
            this.labelGamma.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelGamma.Location = new System.Drawing.Point(72, 65);
            this.labelGamma.Name = "labelGamma";
            this.labelGamma.Size = new System.Drawing.Size(64, 19);
            this.labelGamma.TabIndex = 59;
            this.labelGamma.Text = "Gamma";
            // 
            // labelVegaDisp
            // 
            this.labelVegaDisp.AutoSize = true;
            this.labelVegaDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelVegaDisp.Location = new System.Drawing.Point(151, 93);
            this.labelVegaDisp.Name = "labelVegaDisp";
            this.labelVegaDisp.Size = new System.Drawing.Size(15, 19);
            this.labelVegaDisp.TabIndex = 62;
            this.labelVegaDisp.Text = "-";
            // 
            // labelVega
            // 
            this.labelVega.AutoSize = true;
            this.labelVega.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelVega.Location = new System.Drawing.Point(91, 93);
            this.labelVega.Name = "labelVega";
            this.labelVega.Size = new System.Drawing.Size(44, 19);
            this.labelVega.TabIndex = 61;
            this.labelVega.Text = "Vega";
            // 
            // labelThetaDisp
            // 
            this.labelThetaDisp.AutoSize = true;
            this.labelThetaDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelThetaDisp.Location = new System.Drawing.Point(152, 121);
            this.labelThetaDisp.Name = "labelThetaDisp";
            this.labelThetaDisp.Size = new System.Drawing.Size(15, 19);
            this.labelThetaDisp.TabIndex = 64;
            this.labelThetaDisp.Text = "-";
            // 
            // labelTheta
            // 
            this.labelTheta.AutoSize = true;
            this.labelTheta.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelTheta.Location = new System.Drawing.Point(86, 121);
            this.labelTheta.Name = "labelTheta";
            this.labelTheta.Size = new System.Drawing.Size(49, 19);
            this.labelTheta.TabIndex = 63;
            this.labelTheta.Text = "Theta";
            // 
            // labelImpliedVolatilityDisp
            // 
            this.labelImpliedVolatilityDisp.AutoSize = true;
            this.labelImpliedVolatilityDisp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelImpliedVolatilityDisp.Location = new System.Drawing.Point(150, 9);
            this.labelImpliedVolatilityDisp.Name = "labelImpliedVolatilityDisp";
            this.labelImpliedVolatilityDisp.Size = new System.Drawing.Size(15, 19);
            this.labelImpliedVolatilityDisp.TabIndex = 66;
            this.labelImpliedVolatilityDisp.Text = "-";
            // 
            // labelImpliedVolatility
            // 
            this.labelImpliedVolatility.AutoSize = true;
            this.labelImpliedVolatility.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelImpliedVolatility.Location = new System.Drawing.Point(6, 9);
            this.labelImpliedVolatility.Name = "labelImpliedVolatility";
            this.labelImpliedVolatility.Size = new System.Drawing.Size(129, 19);
            this.labelImpliedVolatility.TabIndex = 65;
            this.labelImpliedVolatility.Text = "Implied Volatility";
            // 
            // accordionControl
            // 
            this.accordionControl.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.NoAnimation;
            this.accordionControl.Controls.Add(this.accordionContentContainer1);
            this.accordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElementOptionGreeks});
            this.accordionControl.Location = new System.Drawing.Point(9, 226);
            this.accordionControl.Name = "accordionControl";
            this.accordionControl.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hide;
            this.accordionControl.Size = new System.Drawing.Size(308, 192);
            this.accordionControl.TabIndex = 71;
            this.accordionControl.ExpandStateChanged += new DevExpress.XtraBars.Navigation.ExpandStateChangedEventHandler(this.accordionControl_ExpandStateChanged);
            this.accordionControl.ExpandStateChanging += new DevExpress.XtraBars.Navigation.ExpandStateChangingEventHandler(this.accordionControl_ExpandStateChanging);
            // 
            // accordionContentContainer1
            // 
            this.accordionContentContainer1.Controls.Add(this.labelTheta);
            this.accordionContentContainer1.Controls.Add(this.labelImpliedVolatilityDisp);
            this.accordionContentContainer1.Controls.Add(this.labelThetaDisp);
            this.accordionContentContainer1.Controls.Add(this.labelImpliedVolatility);
            this.accordionContentContainer1.Controls.Add(this.labelVegaDisp);
            this.accordionContentContainer1.Controls.Add(this.labelDelta);
            this.accordionContentContainer1.Controls.Add(this.labelVega);
            this.accordionContentContainer1.Controls.Add(this.labelDeltaDisp);
            this.accordionContentContainer1.Controls.Add(this.labelGammaDisp);
            this.accordionContentContainer1.Controls.Add(this.labelGamma);
            this.accordionContentContainer1.Name = "accordionContentContainer1";
            this.accordionContentContainer1.Size = new System.Drawing.Size(306, 149);
            this.accordionContentContainer1.TabIndex = 1;
            // 
            // accordionControlElementOptionGreeks
            // 
            this.accordionControlElementOptionGreeks.ContentContainer = this.accordionContentContainer1;
            this.accordionControlElementOptionGreeks.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image)});
            this.accordionControlElementOptionGreeks.Name = "accordionControlElementOptionGreeks";
            this.accordionControlElementOptionGreeks.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElementOptionGreeks.Text = "Option Greeks";
            // 
            // Checklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 439);
            this.Controls.Add(this.accordionControl);
            this.Controls.Add(this.labelRiskToSpreadRatioMin);
            this.Controls.Add(this.labelRiskToSpreadRatioMinDisp);
            this.Controls.Add(this.labelSpreadMax);
            this.Controls.Add(this.labelSpreadMaxDisp);
            this.Controls.Add(this.labelRiskToSpreadRatioDisp);
            this.Controls.Add(this.labelRiskToSpreadRatio);
            this.Controls.Add(this.labelHighDayDisp);
            this.Controls.Add(this.labelHighDay);
            this.Controls.Add(this.labelLowDayDisp);
            this.Controls.Add(this.labelLowDay);
            this.Controls.Add(this.labelShortableSharesDisp);
            this.Controls.Add(this.labelShortableShares);
            this.Controls.Add(this.labelVolumeDisp);
            this.Controls.Add(this.labelVolume);
            this.Controls.Add(this.labelAvgDailVolDayDisp);
            this.Controls.Add(this.labelSpreadDisp);
            this.Controls.Add(this.labelSpread);
            this.Controls.Add(this.labelAvgDailVolDay);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Checklist.IconOptions.Icon")));
            this.Name = "Checklist";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Checklist";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Checklist_FormClosing);
            this.Load += new System.EventHandler(this.Checklist_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl)).EndInit();
            this.accordionControl.ResumeLayout(false);
            this.accordionContentContainer1.ResumeLayout(false);
            this.accordionContentContainer1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAvgDailVolDay;
        private System.Windows.Forms.Label labelSpread;
        private System.Windows.Forms.Label labelSpreadDisp;
        private System.Windows.Forms.Label labelAvgDailVolDayDisp;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.Label labelVolumeDisp;
        private System.Windows.Forms.Label labelShortableSharesDisp;
        private System.Windows.Forms.Label labelShortableShares;
        private System.Windows.Forms.Label labelLowDayDisp;
        private System.Windows.Forms.Label labelLowDay;
        private System.Windows.Forms.Label labelHighDayDisp;
        private System.Windows.Forms.Label labelHighDay;
        private System.Windows.Forms.Label labelRiskToSpreadRatioDisp;
        private System.Windows.Forms.Label labelRiskToSpreadRatio;
        private DevExpress.XtraBars.Bar bar1;
        private System.Windows.Forms.Label labelSpreadMax;
        private System.Windows.Forms.Label labelSpreadMaxDisp;
        private System.Windows.Forms.Label labelRiskToSpreadRatioMin;
        private System.Windows.Forms.Label labelRiskToSpreadRatioMinDisp;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarCheckItem barCheckItemTopMost;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Label labelVegaDisp;
        private System.Windows.Forms.Label labelVega;
        private System.Windows.Forms.Label labelGammaDisp;
        private System.Windows.Forms.Label labelGamma;
        private System.Windows.Forms.Label labelDeltaDisp;
        private System.Windows.Forms.Label labelDelta;
        private System.Windows.Forms.Label labelThetaDisp;
        private System.Windows.Forms.Label labelTheta;
        private System.Windows.Forms.Label labelImpliedVolatilityDisp;
        private System.Windows.Forms.Label labelImpliedVolatility;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElementOptionGreeks;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItemSymbol;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
    }
}
