namespace DotNet.OrderEntry.IBForm
{
    partial class ChartTrader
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
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.XYDiagramPane xyDiagramPane1 = new DevExpress.XtraCharts.XYDiagramPane();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY1 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.Legend legend1 = new DevExpress.XtraCharts.Legend();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.CandleStickSeriesView candleStickSeriesView1 = new DevExpress.XtraCharts.CandleStickSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartTrader));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem1 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem2 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem3 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem4 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem5 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem6 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem7 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem8 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem9 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem10 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem11 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem12 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem13 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem14 = new DevExpress.XtraCharts.ChartIntervalItem();
            DevExpress.XtraCharts.ChartIntervalItem chartIntervalItem15 = new DevExpress.XtraCharts.ChartIntervalItem();
            this.chartBarTrading1 = new DevExpress.XtraCharts.ChartControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.barTextBoxSymbol = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barComboBoxTimeFrame = new DevExpress.XtraBars.BarEditItem();
            this.changeSeriesViewRepositoryItemComboBox1 = new DevExpress.XtraCharts.UI.ChangeSeriesViewRepositoryItemComboBox();
            this.barCheckItemTopMost = new DevExpress.XtraBars.BarCheckItem();
            this.barIndicatorsMenu = new DevExpress.XtraBars.BarSubItem();
            this.barButtonAddBollingerBands = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAddEMA = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonMedianPrice = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRegressionLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAddATR = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSimpleMovingAverage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonTriangularMovingAverage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonTypicalPrice = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonWeightedClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonWeightedMovingAverage = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemVolume = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckExtendedHours = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barHeaderSymbol = new DevExpress.XtraBars.BarHeaderItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.selectSeriesBarItem1 = new DevExpress.XtraCharts.UI.SelectSeriesBarItem();
            this.selectSeriesRepositoryItemComboBox3 = new DevExpress.XtraCharts.UI.SelectSeriesRepositoryItemComboBox();
            this.changeSeriesViewBarItem1 = new DevExpress.XtraCharts.UI.ChangeSeriesViewBarItem();
            this.changeSeriesViewRepositoryItemComboBox3 = new DevExpress.XtraCharts.UI.ChangeSeriesViewRepositoryItemComboBox();
            this.drawTrendLineIndicatorBarItem1 = new DevExpress.XtraCharts.UI.DrawTrendLineIndicatorBarItem();
            this.drawFibonacciArcsIndicatorBarItem1 = new DevExpress.XtraCharts.UI.DrawFibonacciArcsIndicatorBarItem();
            this.drawFibonacciFansIndicatorBarItem1 = new DevExpress.XtraCharts.UI.DrawFibonacciFansIndicatorBarItem();
            this.drawFibonacciRetracementIndicatorBarItem1 = new DevExpress.XtraCharts.UI.DrawFibonacciRetracementIndicatorBarItem();
            this.removeIndicatorBarItem1 = new DevExpress.XtraCharts.UI.RemoveIndicatorBarItem();
            this.addIndicatorBarItem1 = new DevExpress.XtraCharts.UI.AddIndicatorBarItem();
            this.commandBarGalleryDropDown2 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(this.components);
            this.addTextAnnotationBarItem1 = new DevExpress.XtraCharts.UI.AddTextAnnotationBarItem();
            this.addImageAnnotationBarItem1 = new DevExpress.XtraCharts.UI.AddImageAnnotationBarItem();
            this.selectAxisMeasureUnitBarItem1 = new DevExpress.XtraCharts.UI.SelectAxisMeasureUnitBarItem();
            this.selectAxisMeasureUnitRepositoryItemComboBox3 = new DevExpress.XtraCharts.UI.SelectAxisMeasureUnitRepositoryItemComboBox();
            this.selectPeriodBarItem1 = new DevExpress.XtraCharts.UI.SelectPeriodBarItem();
            this.selectPeriodRepositoryItemComboBox2 = new DevExpress.XtraCharts.UI.SelectPeriodRepositoryItemComboBox();
            this.addVerticalConstantLineBarItem1 = new DevExpress.XtraCharts.UI.AddVerticalConstantLineBarItem();
            this.addHorizontalConstantLineBarItem1 = new DevExpress.XtraCharts.UI.AddHorizontalConstantLineBarItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.barButtonTripleExponentialMovingAverage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonTripleExponentialMovingAverageTRIX = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barToggleSwitchItem2 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.barToggleExtendHours = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBoxTimeFrame = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.selectSeriesRepositoryItemComboBox1 = new DevExpress.XtraCharts.UI.SelectSeriesRepositoryItemComboBox();
            this.selectAxisMeasureUnitRepositoryItemComboBox1 = new DevExpress.XtraCharts.UI.SelectAxisMeasureUnitRepositoryItemComboBox();
            this.selectPeriodRepositoryItemComboBox1 = new DevExpress.XtraCharts.UI.SelectPeriodRepositoryItemComboBox();
            this.selectSeriesRepositoryItemComboBox2 = new DevExpress.XtraCharts.UI.SelectSeriesRepositoryItemComboBox();
            this.changeSeriesViewRepositoryItemComboBox2 = new DevExpress.XtraCharts.UI.ChangeSeriesViewRepositoryItemComboBox();
            this.selectAxisMeasureUnitRepositoryItemComboBox2 = new DevExpress.XtraCharts.UI.SelectAxisMeasureUnitRepositoryItemComboBox();
            this.commandBarGalleryDropDown1 = new DevExpress.XtraBars.Commands.CommandBarGalleryDropDown(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.chartBarController1 = new DevExpress.XtraCharts.UI.ChartBarController(this.components);
            this.labelControlOHLC = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chartBarTrading1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagramPane1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(candleStickSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeSeriesViewRepositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectSeriesRepositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeSeriesViewRepositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarGalleryDropDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAxisMeasureUnitRepositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectPeriodRepositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxTimeFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectSeriesRepositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAxisMeasureUnitRepositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectPeriodRepositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectSeriesRepositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeSeriesViewRepositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAxisMeasureUnitRepositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarGalleryDropDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBarController1)).BeginInit();
            this.SuspendLayout();
            // 
            // chartBarTrading1
            // 
            this.chartBarTrading1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartBarTrading1.AutoLayout = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1;0";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagramPane1.Name = "PaneVolume";
            xyDiagramPane1.PaneID = 0;
            xyDiagramPane1.Title.Text = "asdf";
            xyDiagram1.Panes.AddRange(new DevExpress.XtraCharts.XYDiagramPane[] {
            xyDiagramPane1});
            secondaryAxisY1.AxisID = 0;
            secondaryAxisY1.Name = "Secondary AxisY Volume";
            secondaryAxisY1.VisibleInPanesSerializable = "0";
            xyDiagram1.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] {
            secondaryAxisY1});
            this.chartBarTrading1.Diagram = xyDiagram1;
            this.chartBarTrading1.Legend.Name = "Default Legend";
            legend1.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            legend1.DockTargetName = "PaneVolume";
            legend1.MarkerMode = DevExpress.XtraCharts.LegendMarkerMode.MarkerAndCheckBox;
            legend1.MaxCrosshairContentHeight = 20;
            legend1.MaxCrosshairContentWidth = 35;
            legend1.Name = "LegendVolume";
            legend1.Padding.Bottom = 0;
            legend1.Padding.Left = 0;
            legend1.Padding.Right = 0;
            legend1.Padding.Top = 0;
            this.chartBarTrading1.Legends.AddRange(new DevExpress.XtraCharts.Legend[] {
            legend1});
            this.chartBarTrading1.Location = new System.Drawing.Point(3, 39);
            this.chartBarTrading1.Name = "chartBarTrading1";
            this.chartBarTrading1.PaletteName = "Blue Warm";
            series1.Name = "Stocks";
            series1.View = candleStickSeriesView1;
            series2.LegendName = "LegendVolume";
            series2.Name = "Volume";
            sideBySideBarSeriesView1.AxisYName = "Secondary AxisY Volume";
            sideBySideBarSeriesView1.PaneName = "PaneVolume";
            series2.View = sideBySideBarSeriesView1;
            this.chartBarTrading1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2};
            this.chartBarTrading1.Size = new System.Drawing.Size(455, 342);
            this.chartBarTrading1.TabIndex = 2;
            this.chartBarTrading1.Zoom += new DevExpress.XtraCharts.ChartZoomEventHandler(this.chartBarTrading1_Zoom);
            this.chartBarTrading1.BeforeZoom += new DevExpress.XtraCharts.ChartBeforeZoomEventHandler(this.chartBarTrading1_BeforeZoom);
            this.chartBarTrading1.QueryCursor += new DevExpress.XtraCharts.QueryCursorEventHandler(this.chartBarTrading1_QueryCursor);
            this.chartBarTrading1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.chartBarTrading1_ControlAdded);
            this.chartBarTrading1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartBarTrading1_MouseDown);
            // 
            // barManager
            // 
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barHeaderSymbol,
            this.barComboBoxTimeFrame,
            this.barIndicatorsMenu,
            this.barButtonAddEMA,
            this.barButtonItem1,
            this.barCheckItemTopMost,
            this.selectSeriesBarItem1,
            this.changeSeriesViewBarItem1,
            this.drawTrendLineIndicatorBarItem1,
            this.drawFibonacciArcsIndicatorBarItem1,
            this.drawFibonacciFansIndicatorBarItem1,
            this.drawFibonacciRetracementIndicatorBarItem1,
            this.removeIndicatorBarItem1,
            this.addIndicatorBarItem1,
            this.addTextAnnotationBarItem1,
            this.addImageAnnotationBarItem1,
            this.selectAxisMeasureUnitBarItem1,
            this.selectPeriodBarItem1,
            this.addVerticalConstantLineBarItem1,
            this.addHorizontalConstantLineBarItem1,
            this.barSubItem1,
            this.barToggleSwitchItem1,
            this.barCheckItemVolume,
            this.barButtonItemAddATR,
            this.barButtonAddBollingerBands,
            this.barButtonMedianPrice,
            this.barButtonRegressionLine,
            this.barButtonSimpleMovingAverage,
            this.barButtonTriangularMovingAverage,
            this.barButtonTripleExponentialMovingAverage,
            this.barButtonTripleExponentialMovingAverageTRIX,
            this.barButtonTypicalPrice,
            this.barButtonWeightedClose,
            this.barButtonWeightedMovingAverage,
            this.barButtonItem2,
            this.barToggleSwitchItem2,
            this.barToggleExtendHours,
            this.barCheckExtendedHours,
            this.barTextBoxSymbol});
            this.barManager.MainMenu = this.barMainMenu;
            this.barManager.MaxItemId = 57;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemComboBoxTimeFrame,
            this.selectSeriesRepositoryItemComboBox1,
            this.changeSeriesViewRepositoryItemComboBox1,
            this.selectAxisMeasureUnitRepositoryItemComboBox1,
            this.selectPeriodRepositoryItemComboBox1,
            this.selectSeriesRepositoryItemComboBox2,
            this.changeSeriesViewRepositoryItemComboBox2,
            this.selectAxisMeasureUnitRepositoryItemComboBox2,
            this.selectSeriesRepositoryItemComboBox3,
            this.changeSeriesViewRepositoryItemComboBox3,
            this.selectAxisMeasureUnitRepositoryItemComboBox3,
            this.selectPeriodRepositoryItemComboBox2,
            this.repositoryItemTextEdit2});
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main Menu";
            this.barMainMenu.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barTextBoxSymbol),
            new DevExpress.XtraBars.LinkPersistInfo(this.barComboBoxTimeFrame),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemTopMost),
            new DevExpress.XtraBars.LinkPersistInfo(this.barIndicatorsMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemVolume),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckExtendedHours)});
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MinHeight = 30;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Custom 2";
            // 
            // barTextBoxSymbol
            // 
            this.barTextBoxSymbol.CanOpenEdit = false;
            this.barTextBoxSymbol.Caption = "barEditItem1";
            this.barTextBoxSymbol.Edit = this.repositoryItemTextEdit2;
            this.barTextBoxSymbol.EditWidth = 130;
            this.barTextBoxSymbol.Id = 56;
            this.barTextBoxSymbol.Name = "barTextBoxSymbol";
            this.barTextBoxSymbol.EditValueChanged += new System.EventHandler(this.barTextBoxSymbol_EditValueChanged);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.ReadOnly = true;
            // 
            // barComboBoxTimeFrame
            // 
            this.barComboBoxTimeFrame.Edit = this.repositoryItemComboBoxTimeFrame;
            this.barComboBoxTimeFrame.EditValue = "1 Min";
            this.barComboBoxTimeFrame.EditWidth = 75;
            this.barComboBoxTimeFrame.Id = 2;
            this.barComboBoxTimeFrame.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 12F);
            this.barComboBoxTimeFrame.ItemAppearance.Normal.Options.UseFont = true;
            this.barComboBoxTimeFrame.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.barComboBoxTimeFrame.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barComboBoxTimeFrame.Name = "barComboBoxTimeFrame";
            this.barComboBoxTimeFrame.EditValueChanged += new System.EventHandler(this.barComboBoxTimeFrame_EditValueChanged);
            // 
            // changeSeriesViewRepositoryItemComboBox1
            // 
            this.changeSeriesViewRepositoryItemComboBox1.AutoHeight = false;
            this.changeSeriesViewRepositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.changeSeriesViewRepositoryItemComboBox1.Items.AddRange(new object[] {
            DevExpress.XtraCharts.ViewType.Stock,
            DevExpress.XtraCharts.ViewType.CandleStick,
            DevExpress.XtraCharts.ViewType.Area,
            DevExpress.XtraCharts.ViewType.Line,
            DevExpress.XtraCharts.ViewType.Bar});
            this.changeSeriesViewRepositoryItemComboBox1.Name = "changeSeriesViewRepositoryItemComboBox1";
            this.changeSeriesViewRepositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barCheckItemTopMost
            // 
            this.barCheckItemTopMost.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCheckItemTopMost.Id = 6;
            this.barCheckItemTopMost.ImageOptions.Image = global::DotNet.OrderEntry.IBForm.Properties.Resources.pin;
            this.barCheckItemTopMost.Name = "barCheckItemTopMost";
            this.barCheckItemTopMost.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemTopMost_CheckedChanged);
            // 
            // barIndicatorsMenu
            // 
            this.barIndicatorsMenu.Caption = "Indicators";
            this.barIndicatorsMenu.Id = 3;
            this.barIndicatorsMenu.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barIndicatorsMenu.ImageOptions.SvgImage")));
            this.barIndicatorsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddBollingerBands),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddEMA),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonMedianPrice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRegressionLine),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barButtonItemAddATR, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSimpleMovingAverage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonTriangularMovingAverage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonTypicalPrice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonWeightedClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonWeightedMovingAverage)});
            this.barIndicatorsMenu.Name = "barIndicatorsMenu";
            this.barIndicatorsMenu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem1.Text = "Add Indicators";
            toolTipItem1.Text = "To plot an indicator for the current series, select the desired indicator from the drop-down list.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barIndicatorsMenu.SuperTip = superToolTip1;
            // 
            // barButtonAddBollingerBands
            // 
            this.barButtonAddBollingerBands.Caption = "Bollinger Bands";
            this.barButtonAddBollingerBands.Id = 42;
            this.barButtonAddBollingerBands.Name = "barButtonAddBollingerBands";
            this.barButtonAddBollingerBands.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddBollingerBands_ItemClick);
            // 
            // barButtonAddEMA
            // 
            this.barButtonAddEMA.Caption = "Exponential Moving Average";
            this.barButtonAddEMA.Id = 4;
            this.barButtonAddEMA.Name = "barButtonAddEMA";
            this.barButtonAddEMA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddEMA_ItemClick);
            // 
            // barButtonMedianPrice
            // 
            this.barButtonMedianPrice.Caption = "Median Price";
            this.barButtonMedianPrice.Id = 43;
            this.barButtonMedianPrice.Name = "barButtonMedianPrice";
            toolTipItem2.Text = "This indicator is calculated as the mean value of low and high values.";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonMedianPrice.SuperTip = superToolTip2;
            this.barButtonMedianPrice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonMedianPrice_ItemClick);
            // 
            // barButtonRegressionLine
            // 
            this.barButtonRegressionLine.Caption = "Regression Line";
            this.barButtonRegressionLine.Id = 44;
            this.barButtonRegressionLine.Name = "barButtonRegressionLine";
            this.barButtonRegressionLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRegressionLine_ItemClick);
            // 
            // barButtonItemAddATR
            // 
            this.barButtonItemAddATR.Caption = "Average True Range";
            this.barButtonItemAddATR.Id = 41;
            this.barButtonItemAddATR.Name = "barButtonItemAddATR";
            this.barButtonItemAddATR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemATR_ItemClick);
            // 
            // barButtonSimpleMovingAverage
            // 
            this.barButtonSimpleMovingAverage.Caption = "Simple Moving Average";
            this.barButtonSimpleMovingAverage.Id = 45;
            this.barButtonSimpleMovingAverage.Name = "barButtonSimpleMovingAverage";
            this.barButtonSimpleMovingAverage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSimpleMovingAverage_ItemClick);
            // 
            // barButtonTriangularMovingAverage
            // 
            this.barButtonTriangularMovingAverage.Caption = "Triangular Moving Average";
            this.barButtonTriangularMovingAverage.Id = 46;
            this.barButtonTriangularMovingAverage.Name = "barButtonTriangularMovingAverage";
            this.barButtonTriangularMovingAverage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTriangularMovingAverage_ItemClick);
            // 
            // barButtonTypicalPrice
            // 
            this.barButtonTypicalPrice.Caption = "Typical Price";
            this.barButtonTypicalPrice.Id = 49;
            this.barButtonTypicalPrice.Name = "barButtonTypicalPrice";
            this.barButtonTypicalPrice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTypicalPrice_ItemClick);
            // 
            // barButtonWeightedClose
            // 
            this.barButtonWeightedClose.Caption = "Weighted Close";
            this.barButtonWeightedClose.Id = 50;
            this.barButtonWeightedClose.Name = "barButtonWeightedClose";
            this.barButtonWeightedClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonWeightedClose_ItemClick);
            // 
            // barButtonWeightedMovingAverage
            // 
            this.barButtonWeightedMovingAverage.Caption = "Weighted Moving Average";
            this.barButtonWeightedMovingAverage.Id = 51;
            this.barButtonWeightedMovingAverage.Name = "barButtonWeightedMovingAverage";
            this.barButtonWeightedMovingAverage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonWeightedMovingAverage_ItemClick);
            // 
            // barCheckItemVolume
            // 
            this.barCheckItemVolume.Caption = "Volume";
            this.barCheckItemVolume.Id = 40;
            this.barCheckItemVolume.ImageOptions.SvgImage = global::DotNet.OrderEntry.IBForm.Properties.Resources.createstockchartvolumeopenhighlowclose;
            this.barCheckItemVolume.Name = "barCheckItemVolume";
            toolTipTitleItem2.Text = "Show/Hide Volume";
            superToolTip3.Items.Add(toolTipTitleItem2);
            this.barCheckItemVolume.SuperTip = superToolTip3;
            this.barCheckItemVolume.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemVolume_CheckedChanged);
            // 
            // barCheckExtendedHours
            // 
            this.barCheckExtendedHours.Caption = "Ext";
            this.barCheckExtendedHours.Id = 55;
            this.barCheckExtendedHours.Name = "barCheckExtendedHours";
            toolTipTitleItem3.Text = "Extended Hours";
            superToolTip4.Items.Add(toolTipTitleItem3);
            this.barCheckExtendedHours.SuperTip = superToolTip4;
            this.barCheckExtendedHours.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckExtendedHours_CheckedChanged);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(3, 3);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(455, 30);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(3, 381);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(455, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(3, 33);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 348);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(458, 33);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 348);
            // 
            // barHeaderSymbol
            // 
            this.barHeaderSymbol.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.barHeaderSymbol.Appearance.Options.UseFont = true;
            this.barHeaderSymbol.Caption = "-";
            this.barHeaderSymbol.Id = 0;
            this.barHeaderSymbol.MaxWidth = 80;
            this.barHeaderSymbol.MinWidth = 80;
            this.barHeaderSymbol.Name = "barHeaderSymbol";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 5;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // selectSeriesBarItem1
            // 
            this.selectSeriesBarItem1.Edit = this.selectSeriesRepositoryItemComboBox3;
            this.selectSeriesBarItem1.EditValue = "Stocks";
            this.selectSeriesBarItem1.Id = 34;
            this.selectSeriesBarItem1.Name = "selectSeriesBarItem1";
            this.selectSeriesBarItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.selectSeriesBarItem1.UseCommandCaption = true;
            // 
            // selectSeriesRepositoryItemComboBox3
            // 
            this.selectSeriesRepositoryItemComboBox3.AutoHeight = false;
            this.selectSeriesRepositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.selectSeriesRepositoryItemComboBox3.Items.AddRange(new object[] {
            "Stocks",
            "Volume"});
            this.selectSeriesRepositoryItemComboBox3.Name = "selectSeriesRepositoryItemComboBox3";
            this.selectSeriesRepositoryItemComboBox3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // changeSeriesViewBarItem1
            // 
            this.changeSeriesViewBarItem1.Edit = this.changeSeriesViewRepositoryItemComboBox3;
            this.changeSeriesViewBarItem1.EditValue = DevExpress.XtraCharts.ViewType.CandleStick;
            this.changeSeriesViewBarItem1.Id = 35;
            this.changeSeriesViewBarItem1.Name = "changeSeriesViewBarItem1";
            this.changeSeriesViewBarItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.changeSeriesViewBarItem1.UseCommandCaption = true;
            // 
            // changeSeriesViewRepositoryItemComboBox3
            // 
            this.changeSeriesViewRepositoryItemComboBox3.AutoHeight = false;
            this.changeSeriesViewRepositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.changeSeriesViewRepositoryItemComboBox3.Items.AddRange(new object[] {
            DevExpress.XtraCharts.ViewType.Stock,
            DevExpress.XtraCharts.ViewType.CandleStick,
            DevExpress.XtraCharts.ViewType.Area,
            DevExpress.XtraCharts.ViewType.Line,
            DevExpress.XtraCharts.ViewType.Bar});
            this.changeSeriesViewRepositoryItemComboBox3.Name = "changeSeriesViewRepositoryItemComboBox3";
            this.changeSeriesViewRepositoryItemComboBox3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // drawTrendLineIndicatorBarItem1
            // 
            this.drawTrendLineIndicatorBarItem1.Id = 24;
            this.drawTrendLineIndicatorBarItem1.Name = "drawTrendLineIndicatorBarItem1";
            // 
            // drawFibonacciArcsIndicatorBarItem1
            // 
            this.drawFibonacciArcsIndicatorBarItem1.Id = 25;
            this.drawFibonacciArcsIndicatorBarItem1.Name = "drawFibonacciArcsIndicatorBarItem1";
            // 
            // drawFibonacciFansIndicatorBarItem1
            // 
            this.drawFibonacciFansIndicatorBarItem1.Id = 26;
            this.drawFibonacciFansIndicatorBarItem1.Name = "drawFibonacciFansIndicatorBarItem1";
            // 
            // drawFibonacciRetracementIndicatorBarItem1
            // 
            this.drawFibonacciRetracementIndicatorBarItem1.Id = 27;
            this.drawFibonacciRetracementIndicatorBarItem1.Name = "drawFibonacciRetracementIndicatorBarItem1";
            // 
            // removeIndicatorBarItem1
            // 
            this.removeIndicatorBarItem1.Id = 28;
            this.removeIndicatorBarItem1.Name = "removeIndicatorBarItem1";
            // 
            // addIndicatorBarItem1
            // 
            this.addIndicatorBarItem1.DropDownControl = this.commandBarGalleryDropDown2;
            this.addIndicatorBarItem1.Id = 29;
            this.addIndicatorBarItem1.Name = "addIndicatorBarItem1";
            // 
            // commandBarGalleryDropDown2
            // 
            this.commandBarGalleryDropDown2.Gallery.AllowFilter = false;
            this.commandBarGalleryDropDown2.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseFont = true;
            this.commandBarGalleryDropDown2.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
            this.commandBarGalleryDropDown2.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.commandBarGalleryDropDown2.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.commandBarGalleryDropDown2.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.commandBarGalleryDropDown2.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.commandBarGalleryDropDown2.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseFont = true;
            this.commandBarGalleryDropDown2.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseTextOptions = true;
            this.commandBarGalleryDropDown2.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.commandBarGalleryDropDown2.Gallery.ColumnCount = 1;
            this.commandBarGalleryDropDown2.Gallery.ImageSize = new System.Drawing.Size(32, 32);
            this.commandBarGalleryDropDown2.Gallery.RowCount = 10;
            this.commandBarGalleryDropDown2.Gallery.ShowGroupCaption = false;
            this.commandBarGalleryDropDown2.Gallery.ShowItemImage = false;
            this.commandBarGalleryDropDown2.Gallery.ShowItemText = true;
            this.commandBarGalleryDropDown2.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
            this.commandBarGalleryDropDown2.Manager = this.barManager;
            this.commandBarGalleryDropDown2.Name = "commandBarGalleryDropDown2";
            // 
            // addTextAnnotationBarItem1
            // 
            this.addTextAnnotationBarItem1.Id = 30;
            this.addTextAnnotationBarItem1.Name = "addTextAnnotationBarItem1";
            // 
            // addImageAnnotationBarItem1
            // 
            this.addImageAnnotationBarItem1.Id = 31;
            this.addImageAnnotationBarItem1.Name = "addImageAnnotationBarItem1";
            // 
            // selectAxisMeasureUnitBarItem1
            // 
            this.selectAxisMeasureUnitBarItem1.Edit = this.selectAxisMeasureUnitRepositoryItemComboBox3;
            this.selectAxisMeasureUnitBarItem1.EditValue = chartIntervalItem1;
            this.selectAxisMeasureUnitBarItem1.Id = 36;
            this.selectAxisMeasureUnitBarItem1.Name = "selectAxisMeasureUnitBarItem1";
            this.selectAxisMeasureUnitBarItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.selectAxisMeasureUnitBarItem1.UseCommandCaption = true;
            // 
            // selectAxisMeasureUnitRepositoryItemComboBox3
            // 
            this.selectAxisMeasureUnitRepositoryItemComboBox3.AutoHeight = false;
            this.selectAxisMeasureUnitRepositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            chartIntervalItem1.Caption = "1 day";
            chartIntervalItem1.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Day;
            chartIntervalItem2.Caption = "1 week";
            chartIntervalItem2.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Week;
            chartIntervalItem3.Caption = "1 month";
            chartIntervalItem3.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Month;
            this.selectAxisMeasureUnitRepositoryItemComboBox3.Items.AddRange(new object[] {
            chartIntervalItem1,
            chartIntervalItem2,
            chartIntervalItem3});
            this.selectAxisMeasureUnitRepositoryItemComboBox3.Name = "selectAxisMeasureUnitRepositoryItemComboBox3";
            this.selectAxisMeasureUnitRepositoryItemComboBox3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // selectPeriodBarItem1
            // 
            this.selectPeriodBarItem1.Edit = this.selectPeriodRepositoryItemComboBox2;
            this.selectPeriodBarItem1.EditValue = chartIntervalItem4;
            this.selectPeriodBarItem1.Id = 37;
            this.selectPeriodBarItem1.Name = "selectPeriodBarItem1";
            this.selectPeriodBarItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.selectPeriodBarItem1.UseCommandCaption = true;
            // 
            // selectPeriodRepositoryItemComboBox2
            // 
            this.selectPeriodRepositoryItemComboBox2.AutoHeight = false;
            this.selectPeriodRepositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            chartIntervalItem4.Caption = "6 month";
            chartIntervalItem4.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Month;
            chartIntervalItem4.MeasureUnitMultiplier = 6;
            chartIntervalItem5.Caption = "1 year";
            chartIntervalItem5.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Year;
            chartIntervalItem6.Caption = "2 years";
            chartIntervalItem6.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Year;
            chartIntervalItem6.MeasureUnitMultiplier = 2;
            this.selectPeriodRepositoryItemComboBox2.Items.AddRange(new object[] {
            chartIntervalItem4,
            chartIntervalItem5,
            chartIntervalItem6});
            this.selectPeriodRepositoryItemComboBox2.Name = "selectPeriodRepositoryItemComboBox2";
            this.selectPeriodRepositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // addVerticalConstantLineBarItem1
            // 
            this.addVerticalConstantLineBarItem1.Id = 32;
            this.addVerticalConstantLineBarItem1.Name = "addVerticalConstantLineBarItem1";
            // 
            // addHorizontalConstantLineBarItem1
            // 
            this.addHorizontalConstantLineBarItem1.Id = 33;
            this.addHorizontalConstantLineBarItem1.Name = "addHorizontalConstantLineBarItem1";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 38;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barToggleSwitchItem1
            // 
            this.barToggleSwitchItem1.Caption = "Volume";
            this.barToggleSwitchItem1.Id = 39;
            this.barToggleSwitchItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barToggleSwitchItem1.ImageOptions.SvgImage")));
            this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            this.barToggleSwitchItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            toolTipTitleItem4.Text = "Show Volume";
            toolTipItem3.Text = "Show/Hide Volume Pane";
            superToolTip5.Items.Add(toolTipTitleItem4);
            superToolTip5.Items.Add(toolTipItem3);
            this.barToggleSwitchItem1.SuperTip = superToolTip5;
            // 
            // barButtonTripleExponentialMovingAverage
            // 
            this.barButtonTripleExponentialMovingAverage.Caption = "Triple Exponential Moving Average (TEMA)";
            this.barButtonTripleExponentialMovingAverage.Id = 47;
            this.barButtonTripleExponentialMovingAverage.Name = "barButtonTripleExponentialMovingAverage";
            this.barButtonTripleExponentialMovingAverage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTripleExponentialMovingAverage_ItemClick);
            // 
            // barButtonTripleExponentialMovingAverageTRIX
            // 
            this.barButtonTripleExponentialMovingAverageTRIX.Caption = "Triple Exponential Moving Average (TRIX)";
            this.barButtonTripleExponentialMovingAverageTRIX.Id = 48;
            this.barButtonTripleExponentialMovingAverageTRIX.Name = "barButtonTripleExponentialMovingAverageTRIX";
            this.barButtonTripleExponentialMovingAverageTRIX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTripleExponentialMovingAverageTRIX_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButton";
            this.barButtonItem2.Id = 52;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barToggleSwitchItem2
            // 
            this.barToggleSwitchItem2.Caption = "barToggleSwitchItem2";
            this.barToggleSwitchItem2.Id = 53;
            this.barToggleSwitchItem2.Name = "barToggleSwitchItem2";
            // 
            // barToggleExtendHours
            // 
            this.barToggleExtendHours.Caption = "Ext";
            this.barToggleExtendHours.Id = 54;
            this.barToggleExtendHours.Name = "barToggleExtendHours";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ReadOnly = true;
            // 
            // repositoryItemComboBoxTimeFrame
            // 
            this.repositoryItemComboBoxTimeFrame.AutoHeight = false;
            this.repositoryItemComboBoxTimeFrame.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxTimeFrame.Items.AddRange(new object[] {
            "1 Min",
            "2 Mins",
            "5 Mins",
            "15 Mins",
            "30 Mins",
            "1 Day"});
            this.repositoryItemComboBoxTimeFrame.Name = "repositoryItemComboBoxTimeFrame";
            this.repositoryItemComboBoxTimeFrame.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // selectSeriesRepositoryItemComboBox1
            // 
            this.selectSeriesRepositoryItemComboBox1.AutoHeight = false;
            this.selectSeriesRepositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.selectSeriesRepositoryItemComboBox1.Items.AddRange(new object[] {
            "Stocks"});
            this.selectSeriesRepositoryItemComboBox1.Name = "selectSeriesRepositoryItemComboBox1";
            this.selectSeriesRepositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // selectAxisMeasureUnitRepositoryItemComboBox1
            // 
            this.selectAxisMeasureUnitRepositoryItemComboBox1.AutoHeight = false;
            this.selectAxisMeasureUnitRepositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            chartIntervalItem7.Caption = "1 day";
            chartIntervalItem7.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Day;
            chartIntervalItem8.Caption = "1 week";
            chartIntervalItem8.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Week;
            chartIntervalItem9.Caption = "1 month";
            chartIntervalItem9.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Month;
            this.selectAxisMeasureUnitRepositoryItemComboBox1.Items.AddRange(new object[] {
            chartIntervalItem7,
            chartIntervalItem8,
            chartIntervalItem9});
            this.selectAxisMeasureUnitRepositoryItemComboBox1.Name = "selectAxisMeasureUnitRepositoryItemComboBox1";
            this.selectAxisMeasureUnitRepositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // selectPeriodRepositoryItemComboBox1
            // 
            this.selectPeriodRepositoryItemComboBox1.AutoHeight = false;
            this.selectPeriodRepositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            chartIntervalItem10.Caption = "6 month";
            chartIntervalItem10.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Month;
            chartIntervalItem10.MeasureUnitMultiplier = 6;
            chartIntervalItem11.Caption = "1 year";
            chartIntervalItem11.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Year;
            chartIntervalItem12.Caption = "2 years";
            chartIntervalItem12.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Year;
            chartIntervalItem12.MeasureUnitMultiplier = 2;
            this.selectPeriodRepositoryItemComboBox1.Items.AddRange(new object[] {
            chartIntervalItem10,
            chartIntervalItem11,
            chartIntervalItem12});
            this.selectPeriodRepositoryItemComboBox1.Name = "selectPeriodRepositoryItemComboBox1";
            this.selectPeriodRepositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // selectSeriesRepositoryItemComboBox2
            // 
            this.selectSeriesRepositoryItemComboBox2.AutoHeight = false;
            this.selectSeriesRepositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.selectSeriesRepositoryItemComboBox2.Items.AddRange(new object[] {
            "Stocks"});
            this.selectSeriesRepositoryItemComboBox2.Name = "selectSeriesRepositoryItemComboBox2";
            this.selectSeriesRepositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // changeSeriesViewRepositoryItemComboBox2
            // 
            this.changeSeriesViewRepositoryItemComboBox2.AutoHeight = false;
            this.changeSeriesViewRepositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.changeSeriesViewRepositoryItemComboBox2.Items.AddRange(new object[] {
            DevExpress.XtraCharts.ViewType.Stock,
            DevExpress.XtraCharts.ViewType.CandleStick,
            DevExpress.XtraCharts.ViewType.Area,
            DevExpress.XtraCharts.ViewType.Line,
            DevExpress.XtraCharts.ViewType.Bar});
            this.changeSeriesViewRepositoryItemComboBox2.Name = "changeSeriesViewRepositoryItemComboBox2";
            this.changeSeriesViewRepositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // selectAxisMeasureUnitRepositoryItemComboBox2
            // 
            this.selectAxisMeasureUnitRepositoryItemComboBox2.AutoHeight = false;
            this.selectAxisMeasureUnitRepositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            chartIntervalItem13.Caption = "1 day";
            chartIntervalItem13.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Day;
            chartIntervalItem14.Caption = "1 week";
            chartIntervalItem14.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Week;
            chartIntervalItem15.Caption = "1 month";
            chartIntervalItem15.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Month;
            this.selectAxisMeasureUnitRepositoryItemComboBox2.Items.AddRange(new object[] {
            chartIntervalItem13,
            chartIntervalItem14,
            chartIntervalItem15});
            this.selectAxisMeasureUnitRepositoryItemComboBox2.Name = "selectAxisMeasureUnitRepositoryItemComboBox2";
            this.selectAxisMeasureUnitRepositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // commandBarGalleryDropDown1
            // 
            this.commandBarGalleryDropDown1.Gallery.AllowFilter = false;
            this.commandBarGalleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseFont = true;
            this.commandBarGalleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseTextOptions = true;
            this.commandBarGalleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.commandBarGalleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.commandBarGalleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.commandBarGalleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.commandBarGalleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseFont = true;
            this.commandBarGalleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseTextOptions = true;
            this.commandBarGalleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.commandBarGalleryDropDown1.Gallery.ColumnCount = 1;
            this.commandBarGalleryDropDown1.Gallery.ImageSize = new System.Drawing.Size(32, 32);
            this.commandBarGalleryDropDown1.Gallery.RowCount = 10;
            this.commandBarGalleryDropDown1.Gallery.ShowGroupCaption = false;
            this.commandBarGalleryDropDown1.Gallery.ShowItemImage = false;
            this.commandBarGalleryDropDown1.Gallery.ShowItemText = true;
            this.commandBarGalleryDropDown1.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
            this.commandBarGalleryDropDown1.Manager = this.barManager;
            this.commandBarGalleryDropDown1.Name = "commandBarGalleryDropDown1";
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Custom 2";
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 2";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Custom 2";
            // 
            // chartBarController1
            // 
            this.chartBarController1.BarItems.Add(this.selectSeriesBarItem1);
            this.chartBarController1.BarItems.Add(this.changeSeriesViewBarItem1);
            this.chartBarController1.BarItems.Add(this.drawTrendLineIndicatorBarItem1);
            this.chartBarController1.BarItems.Add(this.drawFibonacciArcsIndicatorBarItem1);
            this.chartBarController1.BarItems.Add(this.drawFibonacciFansIndicatorBarItem1);
            this.chartBarController1.BarItems.Add(this.drawFibonacciRetracementIndicatorBarItem1);
            this.chartBarController1.BarItems.Add(this.removeIndicatorBarItem1);
            this.chartBarController1.BarItems.Add(this.addIndicatorBarItem1);
            this.chartBarController1.BarItems.Add(this.addTextAnnotationBarItem1);
            this.chartBarController1.BarItems.Add(this.addImageAnnotationBarItem1);
            this.chartBarController1.BarItems.Add(this.selectAxisMeasureUnitBarItem1);
            this.chartBarController1.BarItems.Add(this.selectPeriodBarItem1);
            this.chartBarController1.BarItems.Add(this.addVerticalConstantLineBarItem1);
            this.chartBarController1.BarItems.Add(this.addHorizontalConstantLineBarItem1);
            this.chartBarController1.Control = this.chartBarTrading1;
            // 
            // labelControlOHLC
            // 
            this.labelControlOHLC.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControlOHLC.Appearance.Options.UseBackColor = true;
            this.labelControlOHLC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlOHLC.Location = new System.Drawing.Point(34, 55);
            this.labelControlOHLC.Name = "labelControlOHLC";
            this.labelControlOHLC.Size = new System.Drawing.Size(4, 13);
            this.labelControlOHLC.TabIndex = 13;
            this.labelControlOHLC.Text = "-";
            // 
            // ChartTrader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 384);
            this.Controls.Add(this.labelControlOHLC);
            this.Controls.Add(this.chartBarTrading1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ChartTrader.IconOptions.Icon")));
            this.Name = "ChartTrader";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "ChartTrader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChartTrader_FormClosing);
            this.Load += new System.EventHandler(this.ChartTrader_Load);
            ((System.ComponentModel.ISupportInitialize)(xyDiagramPane1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(candleStickSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBarTrading1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeSeriesViewRepositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectSeriesRepositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeSeriesViewRepositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarGalleryDropDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAxisMeasureUnitRepositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectPeriodRepositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxTimeFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectSeriesRepositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAxisMeasureUnitRepositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectPeriodRepositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectSeriesRepositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeSeriesViewRepositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAxisMeasureUnitRepositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarGalleryDropDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBarController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraCharts.ChartControl chartBarTrading1;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarHeaderItem barHeaderSymbol;
        private DevExpress.XtraBars.BarEditItem barComboBoxTimeFrame;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxTimeFrame;
        private DevExpress.XtraBars.BarSubItem barIndicatorsMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonAddEMA;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarCheckItem barCheckItemTopMost;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown1;
        private DevExpress.XtraCharts.UI.SelectPeriodRepositoryItemComboBox selectPeriodRepositoryItemComboBox1;
        private DevExpress.XtraCharts.UI.SelectSeriesRepositoryItemComboBox selectSeriesRepositoryItemComboBox1;
        private DevExpress.XtraCharts.UI.ChangeSeriesViewRepositoryItemComboBox changeSeriesViewRepositoryItemComboBox1;
        private DevExpress.XtraCharts.UI.SelectAxisMeasureUnitRepositoryItemComboBox selectAxisMeasureUnitRepositoryItemComboBox1;
        private DevExpress.XtraCharts.UI.DrawTrendLineIndicatorBarItem drawTrendLineIndicatorBarItem1;
        private DevExpress.XtraCharts.UI.DrawFibonacciArcsIndicatorBarItem drawFibonacciArcsIndicatorBarItem1;
        private DevExpress.XtraCharts.UI.DrawFibonacciFansIndicatorBarItem drawFibonacciFansIndicatorBarItem1;
        private DevExpress.XtraCharts.UI.DrawFibonacciRetracementIndicatorBarItem drawFibonacciRetracementIndicatorBarItem1;
        private DevExpress.XtraCharts.UI.RemoveIndicatorBarItem removeIndicatorBarItem1;
        private DevExpress.XtraCharts.UI.AddIndicatorBarItem addIndicatorBarItem1;
        private DevExpress.XtraBars.Commands.CommandBarGalleryDropDown commandBarGalleryDropDown2;
        private DevExpress.XtraCharts.UI.AddTextAnnotationBarItem addTextAnnotationBarItem1;
        private DevExpress.XtraCharts.UI.AddImageAnnotationBarItem addImageAnnotationBarItem1;
        private DevExpress.XtraCharts.UI.AddVerticalConstantLineBarItem addVerticalConstantLineBarItem1;
        private DevExpress.XtraCharts.UI.AddHorizontalConstantLineBarItem addHorizontalConstantLineBarItem1;
        private DevExpress.XtraCharts.UI.SelectSeriesBarItem selectSeriesBarItem1;
        private DevExpress.XtraCharts.UI.SelectSeriesRepositoryItemComboBox selectSeriesRepositoryItemComboBox3;
        private DevExpress.XtraCharts.UI.ChangeSeriesViewBarItem changeSeriesViewBarItem1;
        private DevExpress.XtraCharts.UI.ChangeSeriesViewRepositoryItemComboBox changeSeriesViewRepositoryItemComboBox3;
        private DevExpress.XtraCharts.UI.SelectAxisMeasureUnitBarItem selectAxisMeasureUnitBarItem1;
        private DevExpress.XtraCharts.UI.SelectAxisMeasureUnitRepositoryItemComboBox selectAxisMeasureUnitRepositoryItemComboBox3;
        private DevExpress.XtraCharts.UI.SelectPeriodBarItem selectPeriodBarItem1;
        private DevExpress.XtraCharts.UI.SelectPeriodRepositoryItemComboBox selectPeriodRepositoryItemComboBox2;
        private DevExpress.XtraCharts.UI.SelectSeriesRepositoryItemComboBox selectSeriesRepositoryItemComboBox2;
        private DevExpress.XtraCharts.UI.ChangeSeriesViewRepositoryItemComboBox changeSeriesViewRepositoryItemComboBox2;
        private DevExpress.XtraCharts.UI.SelectAxisMeasureUnitRepositoryItemComboBox selectAxisMeasureUnitRepositoryItemComboBox2;
        private DevExpress.XtraCharts.UI.ChartBarController chartBarController1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItemVolume;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddATR;
        private DevExpress.XtraBars.BarButtonItem barButtonAddBollingerBands;
        private DevExpress.XtraBars.BarButtonItem barButtonMedianPrice;
        private DevExpress.XtraBars.BarButtonItem barButtonRegressionLine;
        private DevExpress.XtraBars.BarButtonItem barButtonSimpleMovingAverage;
        private DevExpress.XtraEditors.LabelControl labelControlOHLC;
        private DevExpress.XtraBars.BarButtonItem barButtonTriangularMovingAverage;
        private DevExpress.XtraBars.BarButtonItem barButtonTripleExponentialMovingAverage;
        private DevExpress.XtraBars.BarButtonItem barButtonTripleExponentialMovingAverageTRIX;
        private DevExpress.XtraBars.BarButtonItem barButtonTypicalPrice;
        private DevExpress.XtraBars.BarButtonItem barButtonWeightedClose;
        private DevExpress.XtraBars.BarButtonItem barButtonWeightedMovingAverage;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckExtendedHours;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleExtendHours;
        private DevExpress.XtraBars.BarEditItem barTextBoxSymbol;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
    }
}
