// Stand-in for FastReport, an outside report engine that can't be had here. A report renderer is not
// rebuilt: Load reads the template file, RegisterData keeps the data and makes a data source of each of its
// tables (disabled, as registered data is), and printing goes to no device. A report designer is not rebuilt
// either: its control is a plain panel naming the template file.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;

namespace FastReport
{
    public class Report : Component
    {
        public string Password { get; set; }
        public bool AutoFillDataSet { get; set; }
        public bool DoublePass { get; set; }
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        public string Template { get; private set; }
        public string FileName { get; private set; }
        public DataSet Data { get; private set; }
        readonly List<FastReport.Data.TableDataSource> dataSources = new List<FastReport.Data.TableDataSource>();

        public void Load(string fileName) { Template = File.ReadAllText(fileName); FileName = fileName; }

        public void RegisterData(DataSet data)
        {
            Data = data;
            foreach (DataTable table in data.Tables)
            {
                dataSources.Add(new FastReport.Data.TableDataSource { Name = table.TableName, Table = table });
            }
        }

        /// <summary>The registered data source of that name, or null.</summary>
        public FastReport.Data.DataSourceBase GetDataSource(string alias) { return dataSources.Find(source => source.Name == alias); }
        public void Prepare() { }
        public void PrintPrepared() { }
        public void Print() { }
    }

    public class PrintSettings
    {
        public string Printer { get; set; }
        public int Copies { get; set; } = 1;
        public bool ShowDialog { get; set; } = true;
    }

    public class ReportSettings
    {
        public bool ShowProgress { get; set; } = true;
    }
}

namespace FastReport.Data
{
    public class DataComponentBase
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
    }

    public class DataSourceBase : DataComponentBase { }

    public class TableDataSource : DataSourceBase
    {
        public DataTable Table { get; set; }
    }
}

namespace FastReport.Design.StandardDesigner
{
    using System.Windows.Forms;

    /// <summary>The report designer's control: here a plain panel that names the template file of its report.</summary>
    public class DesignerControl : UserControl
    {
        readonly Label template = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        Report report;

        public DesignerControl() { Controls.Add(template); }

        public Report Report
        {
            get { return report; }
            set { report = value; template.Text = value == null ? "" : value.FileName; }
        }
    }
}

namespace FastReport.Utils
{
    public static class Config
    {
        public static ReportSettings ReportSettings { get; } = new ReportSettings();
    }
}
