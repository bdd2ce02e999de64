/*
 * Lists, edits and bulk-moves user accounts from the global user manager. LoadDataListAsync fills
 * two shared fields, userEntities with every stored user and userPairs mapping each listed
 * username to its index there, and each row action turns the selected grid row back into its
 * UserEntity through them. Every change ends by calling btnSearch_Click, which reloads or
 * refilters the grid, with DgvMain.Tag keeping the unfiltered list. A user's role is stored inside
 * the DES-encrypted password, whose key is the PasswordChange timestamp. Export and .dat import
 * share one file format, and Excel import reads the columns the template button writes.
 */
using Garretor.Extensions.Windows.Forms;
using Garretor.User.Entities.User;
using Garretor.User.Extensions;
using Garretor.User.UI.Forms;
using Garretor.Windows;
using Garretor.Windows.Forms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Garretor.User.UI.UserControls.UserManager
{
	public partial class UcUserManager : ThemeUserControl
	{
		/// <summary>
		/// Every user returned by GetUserList, including those left out of the grid, so the indexes
		/// in userPairs stay valid.
		/// </summary>
		internal List<UserEntity> userEntities;

		public UcUserManager()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Username to index in userEntities, only for users shown in the grid. Lookups throw
		/// KeyNotFoundException if the two get out of step.
		/// </summary>
		internal Dictionary<string, int> userPairs = new Dictionary<string, int>();
		/// <summary>
		/// DataSource and Tag get the same list. Tag stays unfiltered so that later searches can
		/// filter it without reloading.
		/// </summary>
		private async void UcUserManager_Load(object sender, EventArgs e)
		{
			var userinfos = await LoadDataListAsync();
			DgvMain.DataSource = userinfos;
			DgvMain.Tag = userinfos;
		}
		/// <summary>
		/// 列表加载
		/// </summary>
		/// <returns></returns>
		public async Task<List<UserInfo>> LoadDataListAsync()
		{
			try
			{
				DgvMain.AutoGenerateColumns = false;
				List<UserInfo> userInfos = new List<UserInfo>();
				userEntities = await ((IUserManagerInternal)GlobalUserManager.Instance).GetUserList();
				// Cleared before refilling because Add throws on a key that is already present. A
				// duplicate username in the store lands in the catch and yields an empty list.
				userPairs.Clear();
				// Counts every user, listed or not, so it matches positions in userEntities rather
				// than grid rows.
				int index = 0;
				userEntities.ForEach((user) =>
				{
					// The key must be formatted the same way as when the password was encrypted in
					// BtnReset_Click or Importexcel, or decryption yields garbage.
					string key = user.PasswordChange.ToString("yyyyMMddHHmmss");
					string temp = EncryptExtension.DesDecrypt(user.Password, key);
					// The plaintext is "role#random#flag". For "3#12345678#0" idx0 is 1 and role
					// is 3. A missing '#' or one at position 0 leaves role at 0 and asks the
					// manager to delete the user.
					int idx0 = temp.IndexOf("#", 0);
					short role = 0;
					if (idx0 > 0)
					{
						role = short.Parse(temp.Substring(0, idx0));
					}
					else
					{
						((IUserManagerInternal)GlobalUserManager.Instance).DeleteUser(user);
					}
					// Only positive roles are listed, so users with an unreadable password never
					// appear in the grid.
					if (role > 0)
					{
						userInfos.Add(new UserInfo()
						{
							Username = user.Username,
							Dicname = user.Dicname,
							UserCard = user.UserCard,
							Role = (Enums.RoleType)role,
							UserLogViewer = user.UserLogViewer,
							UserCreateTime = user.UserCreateTime.ToString("yyyy-MM-dd HH:mm:ss"),
							LastLogin = user.LastLogin.ToString("yyyy-MM-dd HH:mm:ss"),
							LastLogout = user.LastLogout.ToString("yyyy-MM-dd HH:mm:ss"),
							Remark = user.Remark
						});
						userPairs.Add(user.Username, index);
					}
					index++;
				});
				return userInfos;
			}
			catch (Exception ex)
			{
				// Any failure, including decryption or short.Parse, shows the message and leaves
				// the grid empty instead of throwing out of the async handler.
				Debug.WriteLine(ex.Message);
				MessageBox.Show(ex.Message);
				return new List<UserInfo>();
			}
		}
		/// <summary>
		/// 详情按鈕触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnInfo_Click(object sender, EventArgs e)
		{
			try
			{
				UserEntity user = new UserEntity()
				{
					Username = string.Empty,
					Dicname = string.Empty,
					UserCard = string.Empty,
					Remark = string.Empty,
					MachineGroup = string.Empty
				};
				if (DgvMain.SelectedRows.Count > 0)
				{
					DataGridViewRow dataRow = DgvMain.SelectedRows[0];
					// The username cell is the only link back to the full entity; the grid rows
					// hold UserInfo copies without Id or Password.
					user = this.userEntities[userPairs[dataRow.Cells["Colusername"].Value.ToString()]];
				}
				else
				{
					throw new Exception("未选中行");
				}
				// The first tuple item tells UcUserInfomation the mode: 1 edits the given user
				// here, and btnAdd_Click passes 0 for a new one.
				FrmPopupNoSizable<UcUserInfomation> frmPopupNoSizable = new FrmPopupNoSizable<UcUserInfomation>("用户信息", 350, 450)
				{
					StartPosition = FormStartPosition.CenterParent,
					Tag = Tuple.Create<int, object>(1, user)
				};
				var result = frmPopupNoSizable.ShowDialog(this.ParentForm);
				if (result == DialogResult.OK)
				{
					// The sender is not btnSearch, so when filter text is present the list is
					// reloaded from the store and not taken from the cached Tag.
					this.btnSearch_Click(this.btnInfo, new EventArgs());
					this.ShowMsg("修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// 添加用户按钮触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			FrmPopupNoSizable<UcUserInfomation> frmPopupNoSizable = new FrmPopupNoSizable<UcUserInfomation>("用户新增", 350, 450)
			{
				StartPosition = FormStartPosition.CenterParent,
				Tag = Tuple.Create<int, object>(0, new object())
			};
			var result = frmPopupNoSizable.ShowDialog(this.ParentForm);
			if (result == DialogResult.OK)
			{
				this.btnSearch_Click(this.btnAdd, new EventArgs());
				this.ShowMsg("添加成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// 移除用户按钮触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void btnDel_Click(object sender, EventArgs e)
		{
			try
			{
				UserEntity user = new UserEntity();
				Enums.RoleType role = 0;
				if (DgvMain.SelectedRows.Count > 0)
				{
					DataGridViewRow dataRow = DgvMain.SelectedRows[0];
					user = this.userEntities[userPairs[dataRow.Cells["Colusername"].Value.ToString()]];
					// The Role cell holds the RoleType value from UserInfo, so the cast unboxes it
					// directly.
					role = (Enums.RoleType)dataRow.Cells["Colrole"].Value;
				}
				else
				{
					throw new Exception("未选中行");
				}
				var result = this.ShowMsg($"是否确认删除用户【{user.Username}-{user.Dicname}】?", "删除提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					// A login after midnight today that is later than the last logout is taken to
					// mean the user is still signed in.
					if ((user.LastLogin > DateTime.Today) && (user.LastLogin > user.LastLogout))
					{
						throw new Exception("不允许删除正在登录的用户");
					}

					// Users without a positive Id are skipped silently, with no delete, log or
					// message.
					if (user.Id > 0)
					{
						await ((IUserManagerInternal)GlobalUserManager.Instance).DeleteUser(user);
						await ((IUserManagerInternal)GlobalUserManager.Instance).InsertModifyLog(new UserModifyLog()
						{
							UserName = "厂商",
							TargetUser = user.Username,
							UserModify = (ushort)Enums.UserModify.删除,
							ModifyItems = $"删除用户-{user.Username}|权限-{role.ToString()}",
						});
						this.btnSearch_Click(this.btnDel, new EventArgs());
						this.ShowMsg("删除成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// 重置密码按钮触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void BtnReset_Click(object sender, EventArgs e)
		{
			try
			{
				UserEntity user = new UserEntity();
				Enums.RoleType role = 0;
				if (DgvMain.SelectedRows.Count > 0)
				{
					DataGridViewRow dataRow = DgvMain.SelectedRows[0];
					user = this.userEntities[userPairs[dataRow.Cells["Colusername"].Value.ToString()]];
					role = (Enums.RoleType)dataRow.Cells["Colrole"].Value;
				}
				else
				{
					throw new Exception("未选中行");
				}
				var result = this.ShowMsg($"是否确认重置用户【{user.Username}-{user.Dicname}】的密码?", "重置提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					if (user.Id > 0)
					{
						// Upper bound is exclusive, so the random part lies between 10000000 and
						// 99999998 and is always eight digits.
						string randomstr = NextSecureNumber(10000000, 99999999).ToString();
						// PasswordChange and the key must come from the same timestamp, because
						// LoadDataListAsync rebuilds the key from this stored value.
						user.PasswordChange = DateTime.Now;
						string key = user.PasswordChange.ToString("yyyyMMddHHmmss");
						// Keeps the role prefix so that the reset user still parses with a
						// positive role and stays listed. The trailing 0 fills the third field.
						string defaultPassword = EncryptExtension.DesEncrypt($"{(short)role}#{randomstr}#0", key);
						user.Password = defaultPassword;
						await ((IUserManagerInternal)GlobalUserManager.Instance).UpdateUser(user);
						await ((IUserManagerInternal)GlobalUserManager.Instance).InsertModifyLog(new UserModifyLog()
						{
							UserName = "厂商",
							TargetUser = user.Username,
							UserModify = (ushort)Enums.UserModify.重置,
							ModifyItems = $"重置用户-{user.Username}|权限-{role.ToString()}",
						});
						this.btnSearch_Click(this.BtnReset, new EventArgs());
						this.ShowMsg("重置成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// 生成安全随机数
		/// </summary>
		/// <param name="minValue">下限(含)</param>
		/// <param name="maxValue">上限(不含)</param>
		/// <returns></returns>
		internal static int NextSecureNumber(int minValue, int maxValue)
		{
			// Requires maxValue > minValue. Equal bounds give a zero range and the modulo throws
			// DivideByZeroException.
			byte[] buffer = new byte[4];
			using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
			{
				generator.GetBytes(buffer);
			}
			uint range = (uint)(maxValue - minValue);
			// Four random bytes become a uint, reduced modulo the range and shifted. With range
			// 89999999 and a raw value of 90000005, the result is 10000000 + 6.
			return minValue + (int)(BitConverter.ToUInt32(buffer, 0) % range);
		}
		/// <summary>
		/// 导出按钮触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void btnExport_Click(object sender, EventArgs e)
		{
			SaveFileDialog fileDialog = new SaveFileDialog();
			fileDialog.Title = "导出用户名录";
			fileDialog.Filter = "dat文件|*.dat";
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				await Task.Run(() =>
				{
					try
					{
						// The key is the 16-character hex form of eight random characters with
						// codes 60 to 131. A character with code 65 adds "41".
						string key = string.Empty;
						string randomstr = string.Empty;
						string json = userEntities.ToJson();
						for (int i = 0; i < 8; i++)
						{
							char c = (char)NextSecureNumber(60, 132);
							randomstr += c.ToString();
							key += ((byte)c).ToString("x2");
						}
						string temp = EncryptExtension.DesEncrypt(json, key);
						// The eight key characters are hidden two characters before the end of the
						// ciphertext. Importdat finds them at Length - 10 in the longer string.
						byte[] datas = Encoding.UTF8.GetBytes(temp.Insert(temp.Length - 2, randomstr));
						FileStream stream = new FileStream(fileDialog.FileName, FileMode.Create, FileAccess.ReadWrite);
						stream.Write(datas, 0, datas.Length);
						stream.Flush();
						stream.Close();
						return "导出成功!";
					}
					catch (Exception ex)
					{
						return ("导出失败!原因：" + ex.Message);
					}
				}).ContinueWith((result) =>
				{
					MessageBox.Show(result.Result);
				});
			}
		}
		/// <summary>
		/// 导入按钮触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnImport_Click(object sender, EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Title = "导入用户名录";
			fileDialog.Filter = "dat文件|*.dat|Excel文件|*.xls;*.xlsx";
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				// Anything not ending in "dat" is passed to the Excel reader.
				if (fileDialog.FileName.EndsWith("dat"))
				{
					Importdat(fileDialog.FileName);
				}
				else
				{
					Importexcel(fileDialog.FileName);
				}
			}
		}
		/// <summary>
		/// 导入DAT
		/// </summary>
		/// <param name="filePath">文件路径</param>
		private async void Importdat(string filePath)
		{
			byte[] readdatas;
			try
			{
				using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
				{
					long bufflength = fileStream.Length;
					readdatas = new byte[bufflength];
					// The whole file is read into memory at once, since the embedded key sits near
					// its end.
					fileStream.Read(readdatas, 0, readdatas.Length);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			await Task.Run(() =>
			{
				try
				{
					string temp = Encoding.UTF8.GetString(readdatas);
					string key = string.Empty;
					// Reverses btnExport_Click: a ciphertext of length L becomes L + 8 long, and
					// the key starts at L - 2, which equals (L + 8) - 10.
					string randomstr = temp.Substring(temp.Length - 10, 8);
					string before = temp.Remove(temp.Length - 10, 8);
					for (int i = 0; i < 8; i++)
					{
						key += ((byte)randomstr[i]).ToString("x2");
					}
					string json = EncryptExtension.DesDecrypt(before, key);
					List<UserEntity> datas = JsonConvert.DeserializeObject<List<UserEntity>>(json);
					if (userEntities != null)
					{
						// The existing entities are mixed in so that grouping by username catches
						// clashes with stored users as well as duplicates within the file.
						datas.AddRange(userEntities);
						//判断新添加的用户是否有冲突,如果有冲突则不添加
						var normalUsers = datas
							.GroupBy(u => u.Username)      // 按Name分组
							.Where(u => u.Count() <= 1)    // 保留每组中只有一个元素的组
							.Select(u => u.First())        // 从每组中选择第一个元素
							.Except(userEntities)          // 去掉已有用户,只新增文件中的用户
							.ToList();                   // 转为List
						// Runs on a worker thread, so each insert and log call is awaited
						// synchronously before the next user.
						normalUsers.ForEach((user) =>
						{
							((IUserManagerInternal)GlobalUserManager.Instance).InsertUser(user).GetAwaiter().GetResult();
							((IUserManagerInternal)GlobalUserManager.Instance).InsertModifyLog(new UserModifyLog()
							{
								UserName = "厂商",
								TargetUser = user.Username,
								UserModify = (ushort)Enums.UserModify.新增,
								ModifyItems = $"导入用户-{user.Username}"
							}).GetAwaiter().GetResult();
						});
					}
					return (true, "导入成功");
				}
				catch (Exception ex)
				{
					// Decryption of a corrupted or altered file shows up as a JSON parse error,
					// reported with its own message.
					if (ex.Source == "Newtonsoft.Json")
					{
						return (false, "用户名录文件已损坏或被篡改");
					}
					else
					{
						return (false, ex.Message);
					}
				}

			}).ContinueWith(result =>
			{
				// Clearing the filter first makes btnSearch_Click take the reload branch and
				// refresh both DataSource and Tag.
				this.txtInfo.Text = string.Empty;
				this.btnSearch_Click(this.btnSearch, new EventArgs());
				MessageBox.Show(result.Result.Item2);
			}, TaskScheduler.FromCurrentSynchronizationContext());
		}
		/// <summary>
		/// 导入excel
		/// </summary>
		private async void Importexcel(string filePath)
		{

			await Task.Run(() =>
			{
				// Only the file read runs off the UI thread. The continuation runs on the UI
				// context, and Unwrap lets the async lambda's inserts complete as part of the
				// awaited task.
				return ExcelExtension.Import(filePath, 0);
			}).ContinueWith(async (datas) =>
			{
				DataTable datatable = datas.Result;
				if (datatable != null)
				{
					List<string> failedRow = new List<string>();
					for (int i = 0; i < datatable.Rows.Count; i++)
					{
						try
						{
							var dataRow = datatable.Rows[i];
							string username = dataRow["用户名"].ToString();
							bool validate = (Regex.IsMatch(username, "^[A-Za-z0-9]+$"));
							// Usernames must be 3 to 30 ASCII letters or digits. Other rows are
							// reported by 1-based data row number.
							validate = validate && (username.Length >= 3) && (username.Length <= 30);
							if (validate)
							{
								string dicname = dataRow["备注名"].ToString();
								string card = dataRow["卡号"].ToString();
								// Enum.Parse accepts either a RoleType name or its number as text.
								// A bad value throws and marks the row as failed.
								short role = (short)(Enums.RoleType)Enum.Parse(typeof(Enums.RoleType), dataRow["权限"].ToString());
								// Line breaks inside a cell become '|' separators, and the whole
								// group string is upper-cased.
								string devicegroup = dataRow["设备组"].ToString().Replace("\n", "|").ToUpper();
								string remark = dataRow["备注"].ToString();
								string randomstr = NextSecureNumber(10000000, 99999999).ToString();
								DateTime createTime = DateTime.Now;
								string key = createTime.ToString("yyyyMMddHHmmss");
								// Uses the same "role#random#0" format and timestamp-derived key
								// as BtnReset_Click, with createTime also stored as
								// PasswordChange.
								string defaultPassword = EncryptExtension.DesEncrypt($"{role}#{randomstr}#0", key);
								// Rows whose username already exists are skipped without an error
								// and are not counted as failures.
								var existUser = userEntities.FirstOrDefault(u => u.Username == username);
								if (existUser == null)
								{
									await ((IUserManagerInternal)GlobalUserManager.Instance).InsertUser(new UserEntity()
									{
										Username = username,
										Dicname = dicname,
										Password = defaultPassword,
										MachineGroup = devicegroup,
										UserCard = card,
										Remark = remark,
										UserCreateTime = createTime,
										PasswordChange = createTime,
										LastLogin = DateTime.MinValue,
										LastLogout = DateTime.MinValue,
										UserLogViewer = 0
									});
									await ((IUserManagerInternal)GlobalUserManager.Instance).InsertModifyLog(new UserModifyLog()
									{
										UserName = "厂商",
										TargetUser = username,
										UserModify = (ushort)Enums.UserModify.新增,
										ModifyItems = $"导入用户-{username}"
									});
								}
							}
							else
							{
								failedRow.Add((i + 1).ToString());
							}
						}
						catch
						{
							failedRow.Add((i + 1).ToString());
						}
					}
					this.txtInfo.Text = string.Empty;
					this.btnSearch_Click(this.btnSearch, new EventArgs());
					if (failedRow.Count > 0)
					{
						this.ShowMsg("失败行号：" + string.Join(",", failedRow) + "\n注意：\n1、用户名长度需不得少于3位，不得多于30位\n" + "2、用户名只能由字母或数字组成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						this.ShowMsg("全部导入成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					this.ShowMsg("Excel解读失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
		}
		/// <summary>
		/// 搜索按钮触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void btnSearch_Click(object sender, EventArgs e)
		{
			switch (this.txtInfo.Text)
			{
				// An empty filter always reloads from the store and resets both the grid source
				// and the cached Tag.
				case "":
					{
						var userInfos = await LoadDataListAsync();
						this.BeginInvoke(() =>
						{
							DgvMain.DataSource = userInfos;
							DgvMain.Tag = userInfos;
						});
						break;
					}
				default:
					{
						List<UserInfo> userInfos;
						// Enter and the search button filter the cached list. Other callers pass
						// their own button after changing data, which forces a reload first.
						if ((sender as Button).Name == "btnSearch")
						{
							userInfos = DgvMain.Tag as List<UserInfo>;
						}
						else
						{
							userInfos = await LoadDataListAsync();
							this.BeginInvoke(() => DgvMain.Tag = userInfos);
						}
						// A missing or empty list leaves the grid showing what it had before.
						if (userInfos != null)
						{
							if (userInfos.Count > 0)
							{
								var filterUserInfos = new List<UserInfo>();
								// The match is case-sensitive and checks the username, then the
								// remark name. Distinct removes entries found by both lookups,
								// since they are the same objects.
								filterUserInfos.AddRange(userInfos.FindAll(u => u.Username.Contains(this.txtInfo.Text)));
								filterUserInfos.AddRange(userInfos.FindAll(u => u.Dicname.Contains(this.txtInfo.Text)));
								this.BeginInvoke(() => DgvMain.DataSource = filterUserInfos.Distinct().ToArray());
							}
						}
						break;
					}
			}
		}
		/// <summary>
		/// txt回车触发搜索
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtInfo_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Passing btnSearch as sender makes Enter filter the cached list without reloading.
			if (e.KeyChar == (char)Keys.Enter)
			{
				this.btnSearch_Click(this.btnSearch, new EventArgs());
			}
		}
		/// <summary>
		/// 生成Excel模板
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExcelTemplate_Click(object sender, EventArgs e)
		{
			SaveFileDialog fileDialog = new SaveFileDialog();
			fileDialog.Title = "导出用户名录";
			fileDialog.Filter = "Excel文件|*.xlsx";
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				// The column headers must match the names Importexcel reads from each row.
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add(new DataColumn("用户名"));
				dataTable.Columns.Add(new DataColumn("备注名"));
				dataTable.Columns.Add(new DataColumn("卡号"));
				dataTable.Columns.Add(new DataColumn("权限"));
				dataTable.Columns.Add(new DataColumn("设备组"));
				dataTable.Columns.Add(new DataColumn("备注"));
				ExcelExtension.Export(fileDialog.FileName, dataTable);
				this.ShowMsg("导出模板成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
	}
}
