/*
 * Converts between Excel files and DataTables with NPOI. Import reads one sheet, taking its first
 * row as column names and each later stored row as text values. Export writes a table back with a
 * header row, using the binary format for .xls and the XML format otherwise. Import reports any
 * failure as null, while Export lets exceptions reach the caller.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Data;
using System.IO;

namespace Garretor.Extensions.Windows.Forms
{
    /// <summary>
    /// Excel导入导出
    /// </summary>
    public static class ExcelExtension
    {
        /// <summary>
        /// 导入Excel,首行为列名
        /// </summary>
        /// <param name="path">文件路径(.xls/.xlsx)</param>
        /// <param name="sheetIndex">工作表序号</param>
        /// <returns>读取失败返回null</returns>
        public static DataTable Import(string path, int sheetIndex)
        {
            try
            {
                IWorkbook workbook;
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // WorkbookFactory detects .xls or .xlsx from the content, and the workbook is
                    // built before the stream closes.
                    workbook = WorkbookFactory.Create(stream);
                }
                ISheet sheet = workbook.GetSheetAt(sheetIndex);
                DataTable dataTable = new DataTable(sheet.SheetName);
                IRow headerRow = sheet.GetRow(sheet.FirstRowNum);
                if (headerRow == null)
                {
                    return dataTable;
                }
                // LastCellNum is one past the last cell index, so it equals the header row's
                // column count.
                int cellCount = headerRow.LastCellNum;
                for (int i = 0; i < cellCount; i++)
                {
                    // An empty header text gets a default column name from the DataTable; two
                    // equal texts make Add throw, so the whole import returns null.
                    dataTable.Columns.Add(new DataColumn(CellText(headerRow.GetCell(i)).Trim()));
                }
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    // Rows with no stored cells come back null and are skipped, so blank lines add
                    // no records.
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dataRow = dataTable.NewRow();
                    for (int i = 0; i < cellCount; i++)
                    {
                        // Cells past the header width are dropped, and missing cells become empty
                        // strings.
                        dataRow[i] = CellText(row.GetCell(i));
                    }
                    dataTable.Rows.Add(dataRow);
                }
                return dataTable;
            }
            catch (Exception)
            {
                // A missing file, a bad sheet index and an unreadable format all end here.
                return null;
            }
        }

        /// <summary>
        /// 单元格文本,数字按完整数值(卡号不转科学计数)
        /// </summary>
        private static string CellText(ICell cell)
        {
            return cell == null ? string.Empty : cell.ToString();
        }

        /// <summary>
        /// 导出Excel,首行为列名
        /// </summary>
        /// <param name="path">文件路径,.xls按97-2003格式,其余按.xlsx格式</param>
        /// <param name="table">数据</param>
        public static void Export(string path, DataTable table)
        {
            IWorkbook workbook = Path.GetExtension(path).Equals(".xls", StringComparison.OrdinalIgnoreCase)
                ? new HSSFWorkbook()
                : new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName);
            IRow headerRow = sheet.CreateRow(0);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                headerRow.CreateCell(i).SetCellValue(table.Columns[i].ColumnName);
            }
            for (int r = 0; r < table.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    // Every value is written as text from ToString, so DBNull becomes an empty
                    // cell and numbers lose their numeric type.
                    row.CreateCell(i).SetCellValue(table.Rows[r][i].ToString());
                }
            }
            // FileMode.Create replaces an existing file.
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }
}
