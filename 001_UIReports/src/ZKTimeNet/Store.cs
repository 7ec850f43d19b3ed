// The data store and the BLLs over it: each table is one JSON file, named after its record type
// (e.g. Employee.json), in the folder that appSettings "DataPath" names (relative to the program's
// folder; "Data" there when absent). Held records keep their key in the file and are joined on reading.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ZKTimeNet.Entities.Attendance;
using ZKTimeNet.Entities.HR;
using ZKTimeNet.Entities.Payroll;
using ZKTimeNet.Entities.Report;
using ZKTimeNet.Entities.Report.Dynamic;
using ZKTimeNet.Entities.Report.Fixed;
using ZKTimeNet.Entities.Terminals;
using ZKTimeNet.Global.Core;
using ZKTimeNet.Utils;

namespace ZKTimeNet.Utils
{
    /// <summary>
    /// Each call reads or rewrites the whole file, and nothing is cached between calls. The id
    /// getter and setter are needed only by Create, Update and Delete, so a table built without
    /// them serves just All.
    /// </summary>
    internal class JsonTable<T>
    {
        /// <summary>
        /// Enums are written by name and the output is indented. The same settings read the file
        /// back.
        /// </summary>
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { Formatting = Formatting.Indented, Converters = { new StringEnumConverter() } };
        readonly Func<T, int> id;
        readonly Action<T, int> setId;

        public JsonTable(Func<T, int> id = null, Action<T, int> setId = null) { this.id = id; this.setId = setId; }

        public static string Folder
        {
            get
            {
                var path = ConfigurationManager.AppSettings["DataPath"];
                // DataPath is read from the config on each access. A relative DataPath is placed
                // under the program folder. An absolute one, such as D:\Store, replaces the
                // program folder, because Path.Combine keeps a rooted second part.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(path) ? "Data" : path);
            }
        }

        /// <summary>
        /// JsonTable&lt;Employee&gt; maps to &lt;Folder&gt;\Employee.json, using the type's short
        /// name without its namespace.
        /// </summary>
        static string FilePath { get { return Path.Combine(Folder, typeof(T).Name + ".json"); } }

        public List<T> All()
        {
            // A missing file, or one holding JSON null, gives an empty list. Malformed JSON
            // throws.
            return File.Exists(FilePath) ? JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(FilePath), settings) ?? new List<T>() : new List<T>();
        }

        void Save(List<T> rows)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(rows, settings));
        }

        public void Create(T row)
        {
            var rows = All();
            // The new id is one above the largest stored id, or 1 for an empty table, so ids 1, 2
            // and 5 give 6. Once the highest record is deleted, its id can be given again. Any id
            // the row already had is overwritten.
            setId(row, rows.Count == 0 ? 1 : rows.Max(id) + 1);
            rows.Add(row);
            Save(rows);
        }

        public ErrorCode Update(T row)
        {
            var rows = All();
            // Rows match by id alone, and the first match is replaced by the given row. No match
            // returns Failed and leaves the file untouched.
            var i = rows.FindIndex(r => id(r) == id(row));
            if (i < 0) return ErrorCode.Failed;
            rows[i] = row;
            Save(rows);
            return ErrorCode.Successful;
        }

        public ErrorCode Delete(T row)
        {
            var rows = All();
            // Every row with the row's id is removed. When none is, Failed is returned and nothing
            // is written.
            if (rows.RemoveAll(r => id(r) == id(row)) == 0) return ErrorCode.Failed;
            Save(rows);
            return ErrorCode.Successful;
        }
    }
}

namespace ZKTimeNet.BLL.Report
{
    public class CardEntityBLL
    {
        readonly JsonTable<CardEntity> table = new JsonTable<CardEntity>(e => e.ID, (e, i) => e.ID = i);

        public List<CardEntity> GetListBySourceType(int from, int to)
        {
            // Both bounds are inclusive, so from 1 to 3 keeps source types 1, 2 and 3.
            return table.All().FindAll(e => (int)e.DataSourceType >= from && (int)e.DataSourceType <= to);
        }
        public void CreateEntity(CardEntity entity) { table.Create(entity); }
        public ErrorCode UpdateEntity(CardEntity entity) { return table.Update(entity); }
        public ErrorCode DeleteEntity(CardEntity entity) { return table.Delete(entity); }
    }

    public class RepTemplateBLL
    {
        readonly JsonTable<RepTemplate> table = new JsonTable<RepTemplate>(e => e.ID, (e, i) => e.ID = i);

        public List<RepTemplate> GetEntities(ReportDataSource source) { return table.All().FindAll(e => e.DataSourceType == source); }
        /// <summary>
        /// Null when no template has that id.
        /// </summary>
        public RepTemplate GetEntity(int id) { return table.All().Find(e => e.ID == id); }
        public void CreateEntity(RepTemplate entity) { table.Create(entity); }
        public ErrorCode UpdateEntity(RepTemplate entity) { return table.Update(entity); }
        public ErrorCode DeleteEntity(RepTemplate entity) { return table.Delete(entity); }
    }

    public class ReportEntityBLL
    {
        readonly JsonTable<TableReport> table = new JsonTable<TableReport>(e => e.id, (e, i) => e.id = i);

        public List<TableReport> GetAll() { return table.All(); }
        public TableReport GetReportByID(int id) { return table.All().Find(e => e.id == id); }
        public void CreateReport(TableReport report) { table.Create(report); }
        public ErrorCode UpdateReport(TableReport report) { return table.Update(report); }
        public ErrorCode DeleteReport(TableReport report) { return table.Delete(report); }
    }

    public class ReportFieldBLL
    {
        /// <summary>
        /// The field file is read on each call, and every field of the report is kept in file
        /// order.
        /// </summary>
        public List<ReportField> GetFieldsByReportId(int reportId) { return new JsonTable<ReportField>().All().FindAll(f => f.reportId == reportId); }
    }
}

namespace ZKTimeNet.BLL.HR
{
    public class EmployeeBLL
    {
        // Each employee joined to its department and position.
        public List<Employee> GetAllEmployees()
        {
            // All three files are read on every call.
            var depts = new JsonTable<Department>().All();
            var positions = new JsonTable<Position>().All();
            var emps = new JsonTable<Employee>().All();
            // Department and position are matched by code. The first match wins, and an unmatched
            // code leaves the reference null.
            emps.ForEach(e =>
            {
                e.department = depts.Find(d => d.dept_code == e.dept_code);
                e.position = positions.Find(p => p.posi_code == e.posi_code);
            });
            return emps;
        }
    }

    public class DepartmentBLL { }

    public static class CompanyLogo
    {
        // The stored company (the first of Company.json), its logo read from cmp_logo (a path relative
        // to the data folder, or absolute) where that file exists.
        public static Company Get(out string companyName, out Image logo, out bool hasLogo)
        {
            // An empty or missing Company.json yields a new Company, so the name becomes an empty
            // string and no logo is read.
            var cmp = new JsonTable<Company>().All().FirstOrDefault() ?? new Company();
            companyName = cmp.cmp_name ?? "";
            logo = null;
            // Path.Combine keeps an absolute cmp_logo as it stands.
            var file = string.IsNullOrEmpty(cmp.cmp_logo) ? null : Path.Combine(JsonTable<Company>.Folder, cmp.cmp_logo);
            if (file != null && File.Exists(file))
                using (var img = Image.FromFile(file)) logo = new Bitmap(img);
            hasLogo = logo != null;
            return cmp;
        }
    }
}

namespace ZKTimeNet.BLL.Payroll
{
    public class FormulaBLL
    {
        public List<Formula> GetAllFormula() { return new JsonTable<Formula>().All(); }
    }

    public class PayDetailBLL
    {
        public PayDetail GetPayDetailByEmpPin(string pin) { return new JsonTable<PayDetail>().All().Find(d => d.emp_pin == pin); }
    }

    public class PayrollRecordBLL
    {
        // The records of the given employees whose period (by date) lies within from..to, each joined
        // to its employee and its formula results to their formulas.
        public List<PayrollRecord> getPayrollRecords(List<Employee> emps, DateTime from, DateTime to)
        {
            var formulas = new FormulaBLL().GetAllFormula();
            // The whole period must fall within from..to, so a period that starts inside the range
            // but ends after to.Date is left out. Only records whose ePin belongs to a given
            // employee are kept.
            var records = new JsonTable<PayrollRecord>().All().FindAll(r => r.DateStart.Date >= from.Date && r.DateEnd.Date <= to.Date && emps.Exists(e => e.emp_pin == r.ePin));
            foreach (var r in records)
            {
                // The filter above guarantees a match, so emp is always set. With duplicate pins
                // the first employee is taken.
                r.emp = emps.Find(e => e.emp_pin == r.ePin);
                // Records without formula results are skipped. A result whose FormulaId matches no
                // formula gets a null formula.
                if (r.FormulaResults != null) r.FormulaResults.ForEach(f => f.formula = formulas.Find(x => x.Id == f.FormulaId));
            }
            return records;
        }

        // Hourly details are stored inside the formula results, so they come with every record.
        public List<PayrollRecord> GetPayrollRecordsWithHourlyDetails(List<Employee> emps, DateTime from, DateTime to)
        {
            return getPayrollRecords(emps, from, to);
        }
    }
}

namespace ZKTimeNet.BLL.Attendance
{
    public class StatisticItemBLL
    {
        public List<StatisticItem> GetMainFields() { return new JsonTable<StatisticItem>().All(); }
    }
}

namespace ZKTimeNet.BLL.Terminal
{
    public class WorkcodeBLL
    {
        public List<Workcode> GetAllWorkcode() { return new JsonTable<Workcode>().All(); }
    }
}

namespace ZKTimeNet.BLL.System
{
    // A stored user and the rights it holds, each "<menu>.<action>", e.g. "Report_Payroll.View".
    public class User
    {
        public string Name;
        public List<string> Rights;
    }

    public static class LoginManagement
    {
        // The name of the user the host signs in.
        public static string loginUser;
    }

    public static class CheckAction
    {
        public static bool GetRightWithActionButton(string user, string menu, string action)
        {
            var u = new JsonTable<User>().All().Find(x => x.Name == user);
            // The first user with exactly that name is used. An unknown user, or one without
            // rights, gets false. The right must match exactly, case included.
            return u != null && u.Rights != null && u.Rights.Contains(menu + "." + action);
        }
    }
}
