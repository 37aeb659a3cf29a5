/*
 * Writes a DataTable to an .xls file with NPOI. The single sheet takes the table's name, or Sheet1
 * when the name is empty. Row 0 holds the column names and each record follows on its own row.
 */
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// 用 NPOI 把 DataTable 写成 .xls 文件: 第一行为列名, 其后每行一条记录
    /// </summary>
    public class ExcelRender
    {
        public static void RenderToExcel(DataTable table, string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName);
            IRow header = sheet.CreateRow(0);
            for (int j = 0; j < table.Columns.Count; j++)
            {
                header.CreateCell(j).SetCellValue(table.Columns[j].ColumnName);
            }
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // The offset of 1 leaves row 0 for the header.
                IRow row = sheet.CreateRow(i + 1);
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    // Each value is written as text through ToString, so numbers and dates become
                    // strings and DBNull becomes an empty string.
                    row.CreateCell(j).SetCellValue(table.Rows[i][j].ToString());
                }
            }
            // FileMode.Create replaces any existing file at fileName.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }
    }
}
