// Stand-in for FastReport, an outside report engine that can't be had here. A report renderer is not
// rebuilt: Load reads the template file, RegisterData keeps the data, and printing goes to no device.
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
        public DataSet Data { get; private set; }

        public void Load(string fileName) { Template = File.ReadAllText(fileName); }
        public void RegisterData(DataSet data) { Data = data; }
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

namespace FastReport.Utils
{
    public static class Config
    {
        public static ReportSettings ReportSettings { get; } = new ReportSettings();
    }
}
