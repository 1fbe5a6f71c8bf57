/*
 * Shows a tree grid bound to DataSource.DataView and turns it into a print preview or into Word
 * and Excel files. When the grid's data context changes, its field layouts are replaced with the
 * "master" layout from grdReport's resources, the data source is assigned, all records are
 * expanded, and the columns are sized to the window. The export handler writes both files two
 * directories above the working directory and then opens the workbook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;

using Infragistics.Windows.Reporting;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.ExcelExporter;
using Infragistics.Windows.DataPresenter.WordWriter;
using Infragistics.Documents.Excel;
using System.Diagnostics;

namespace XamGridWPFReporting
{   
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            xamGrid.DataContext = DataSource.DataView;
        }

        /// <summary>
        /// Every item, at any level, gets the first layout, so the whole tree shares the master
        /// layout.
        /// </summary>
        private void xamDataGrid1_AssigningFieldLayoutToItem(object sender, Infragistics.Windows.DataPresenter.Events.AssigningFieldLayoutToItemEventArgs e)
        {
            e.FieldLayout = ((DataPresenterBase)sender).FieldLayouts[0];
        }

        private void xamDataGrid1_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            XamTreeGrid xamGrid = (XamTreeGrid)sender;
            // InitFieldLayout must run first, because ResizeColumns indexes FieldLayouts[0] and
            // Fields[2] of the layouts it installs.
            InitFieldLayout(xamGrid);
            ResizeColumns(xamGrid);
        }    

        /// <summary>
        /// A windowWidth of 0 means derive it: the primary screen width when maximized, otherwise
        /// the main window width, minus 180 in both cases.
        /// </summary>
        private void ResizeColumns(XamTreeGrid xamDataGrid, double windowWidth = 0)
        {
            if (windowWidth == 0)
            {
                if(Application.Current.MainWindow.WindowState == WindowState.Maximized)
                    windowWidth = SystemParameters.PrimaryScreenWidth - 180;
                else 
                    windowWidth = Application.Current.MainWindow.Width - 180;
            }
            int visibleFieldCount = 0;
            foreach (Field f in xamDataGrid.FieldLayouts[0].Fields)
                if (f.Visibility == System.Windows.Visibility.Visible)
                    visibleFieldCount++;

            double thirdFieldWidth;
            if (windowWidth < 1000)
                thirdFieldWidth = 175;
            else if (windowWidth < 1500)
                thirdFieldWidth = 225;
            else
                thirdFieldWidth = 300;

            const int minWidth = 70;
            const int maxWidth = 150;
            // The third field takes its fixed width and the remaining space is shared by the other
            // visible fields, clamped to 70–150. For example, width 1020 gives a third field of
            // 225; with 8 visible fields, (1020 - 225) / 6 = 132.5. With exactly two visible
            // fields the divisor is zero, and the infinite result clamps to 150.
            double columnWidth = Math.Min(maxWidth, Math.Max(minWidth, (windowWidth - thirdFieldWidth) / (visibleFieldCount -2)));

            for (int i = 0; i < xamDataGrid.FieldLayouts.Count; i++)
            {
                // Each layout needs at least three fields here.
                xamDataGrid.FieldLayouts[i].Fields[2].Width = new FieldLength(thirdFieldWidth);

                // Fields named "Blank" become 15-wide unlabeled spacers; any exception in this
                // pass is ignored, and the layout still gets its default width.
                try
                {
                    foreach (Field field in xamDataGrid.FieldLayouts[i].Fields)
                    {
                        if (field.Name == "Blank")
                        {
                            field.Width = new FieldLength(15);
                            field.Label = "";
                        }
                    }
                }
                catch
                { 
                }
                // Fields without their own width use columnWidth.
                xamDataGrid.FieldLayouts[i].FieldSettings.Width = new FieldLength(columnWidth);
            }
        }

        private void InitFieldLayout(XamTreeGrid xamDataGrid)
        {
            //******** With the following line, fieldlayout settings get resetted = column widths etc
            xamDataGrid.FieldLayouts.Clear();
            // Clearing first discards earlier layout settings, such as column widths, before the
            // master layout from resources is added.
            xamDataGrid.FieldLayouts.Add(grdReport.Resources["master"] as FieldLayout);
            xamDataGrid.FieldLayouts[0].Key = "master";
            xamDataGrid.DataSource = (System.Collections.IEnumerable)xamDataGrid.DataContext;
            xamDataGrid.FieldLayoutSettings.ExpansionIndicatorDisplayMode = ExpansionIndicatorDisplayMode.CheckOnExpand;
            // Expanding runs after DataSource is assigned, because it acts on the records that the
            // source produces.
            xamDataGrid.Records.ExpandAll(true);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Report rpt = new Report();

            // The live grid is embedded as a visual section, so the report prints it as currently
            // laid out.
            rpt.Sections.Add(new EmbeddedVisualReportSection(this.xamGrid));
            rpt.ReportSettings.PageOrientation = PageOrientation.Landscape;
            //Set visual report section properties
            rpt.ReportSettings.RepeatType = RepeatType.LevelOrDataTypeChange;
            rpt.ReportSettings.HorizontalPaginationMode = HorizontalPaginationMode.Mosaic;
            rpt.ReportSettings.Margin = new Thickness(12, 0, 12, 0); 
            rpt.PageHeader = "Header";
            XamReportPreview preview = new XamReportPreview();
            // The preview is generated before it becomes the content of a new window.
            preview.GeneratePreview(rpt, false, false);
            //Create a window and hand over the XamReportPreview as the content
            Window wnd = new System.Windows.Window();
            wnd.Title = "Print Preview";
            wnd.Content = preview;
            wnd.Show();
            wnd.Activate();
        }

        private void Excel_Export_Click(object sender, RoutedEventArgs e)
        {
            // The Excel2007 format matches the .xlsx extension used when saving.
            Workbook workbook = new Workbook(WorkbookFormat.Excel2007);
            Worksheet worksheet = workbook.Worksheets.Add("Report Sheet");
            DataPresenterExcelExporter excelExporter = new DataPresenterExcelExporter();

            //Export to Word File
            DataPresenterWordWriter wordwriter = new DataPresenterWordWriter();
            // The Word document is written before the Excel export, using a path relative to the
            // working directory.
            wordwriter.Export(xamGrid, "..\\..\\ExportGrid.docx");

            // Setting every Exclude flag to false carries field settings, layout settings and
            // expanded state into the sheet.
            ExportOptions options = new ExportOptions() { ExcludeFieldSettings = false,
                                                          ExcludeFieldLayoutSettings = false,
                                                          ExcludeExpandedState = false};
            excelExporter.Export(xamGrid, worksheet, options);
            workbook.Save("..\\..\\ExportGrid.xlsx");
            // Opens the saved workbook by passing its path to Process.Start.
            Process.Start("..\\..\\ExportGrid.xlsx");
        }
    }
}
