using Garretor.User.Entities.User;
using Garretor.User.Enums;
using Garretor.User.Extensions;
using Garretor.Windows;
using Garretor.Windows.Forms;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Garretor.User.UI.UserControls.UserManager
{
	/// <summary>
	/// 用户新增/修改
	/// </summary>
	public partial class UcUserInfomation : ThemeUserControl
	{
		/// <summary>
		/// 修改时的用户，新增时为null
		/// </summary>
		private UserEntity editUser;
		/// <summary>
		/// 修改前的权限
		/// </summary>
		private short oldRole;

		public UcUserInfomation()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 加载：ParentForm.Tag 为 (0,任意)新增 / (1,UserEntity)修改
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UcUserInfomation_Load(object sender, EventArgs e)
		{
			this.cmbRole.Items.AddRange(Enum.GetNames(typeof(RoleType)));
			if (this.ParentForm?.Tag is Tuple<int, object> tag && tag.Item1 == 1 && tag.Item2 is UserEntity user)
			{
				editUser = user;
				string temp = EncryptExtension.DesDecrypt(user.Password, user.PasswordChange.ToString("yyyyMMddHHmmss"));
				oldRole = short.Parse(temp.Substring(0, temp.IndexOf("#", 0)));
				this.txtUsername.Text = user.Username;
				this.txtUsername.ReadOnly = true;
				this.txtDicname.Text = user.Dicname;
				this.txtUserCard.Text = user.UserCard;
				this.cmbRole.SelectedItem = ((RoleType)oldRole).ToString();
				this.txtMachineGroup.Text = (user.MachineGroup ?? string.Empty).Replace("|", Environment.NewLine);
				this.txtRemark.Text = user.Remark;
			}
		}
		/// <summary>
		/// 保存按钮触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				string username = this.txtUsername.Text;
				if (string.IsNullOrEmpty(username))
				{
					this.ShowMsg("用户名不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (!Regex.IsMatch(username, "^[A-Za-z0-9]+$") || (username.Length < 3) || (username.Length > 30))
				{
					this.ShowMsg("用户名不符合规则!\n注意：\n1、用户名长度需不得少于3位，不得多于30位\n2、用户名只能由字母或数字组成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (this.cmbRole.SelectedIndex < 0)
				{
					this.ShowMsg("请选择权限!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				RoleType roleType = (RoleType)Enum.Parse(typeof(RoleType), this.cmbRole.SelectedItem.ToString());
				short role = (short)roleType;
				//多行(Windows换行为\r\n)或'|'分隔的设备名，按Excel导入的方式大写并以'|'连接
				string devicegroup = this.txtMachineGroup.Text.Replace("\r\n", "\n").Replace("\n", "|").ToUpper();
				var manager = (IUserManagerInternal)GlobalUserManager.Instance;
				if (editUser == null)
				{
					var users = await manager.GetUserList();
					if (users.Any(u => u.Username == username))
					{
						this.ShowMsg($"用户名【{username}】已存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					string randomstr = UcUserManager.NextSecureNumber(10000000, 99999999).ToString();
					DateTime createTime = DateTime.Now;
					string key = createTime.ToString("yyyyMMddHHmmss");
					string defaultPassword = EncryptExtension.DesEncrypt($"{role}#{randomstr}#0", key);
					await manager.InsertUser(new UserEntity()
					{
						Username = username,
						Dicname = this.txtDicname.Text,
						Password = defaultPassword,
						MachineGroup = devicegroup,
						UserCard = this.txtUserCard.Text,
						Remark = this.txtRemark.Text,
						UserCreateTime = createTime,
						PasswordChange = createTime,
						LastLogin = DateTime.MinValue,
						LastLogout = DateTime.MinValue,
						UserLogViewer = 0
					});
					await manager.InsertModifyLog(new UserModifyLog()
					{
						UserName = "厂商",
						TargetUser = username,
						UserModify = (ushort)UserModify.新增,
						ModifyItems = $"新增用户-{username}|权限-{roleType}"
					});
				}
				else
				{
					if (role != oldRole)
					{
						//权限变更：保留密码与标志，以原密钥重新加密
						string key = editUser.PasswordChange.ToString("yyyyMMddHHmmss");
						string temp = EncryptExtension.DesDecrypt(editUser.Password, key);
						string rest = temp.Substring(temp.IndexOf("#", 0));
						editUser.Password = EncryptExtension.DesEncrypt($"{role}{rest}", key);
					}
					editUser.Dicname = this.txtDicname.Text;
					editUser.UserCard = this.txtUserCard.Text;
					editUser.MachineGroup = devicegroup;
					editUser.Remark = this.txtRemark.Text;
					await manager.UpdateUser(editUser);
					await manager.InsertModifyLog(new UserModifyLog()
					{
						UserName = "厂商",
						TargetUser = editUser.Username,
						UserModify = (ushort)UserModify.修改,
						ModifyItems = $"修改用户-{editUser.Username}|权限-{roleType}"
					});
				}
				this.ParentForm.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// 取消按钮触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.ParentForm.DialogResult = DialogResult.Cancel;
		}
	}
}
