/*
 * Wraps a borderless TextBox in a one-row, three-column table and draws its own one-pixel border
 * around it. Column 0 stretches for the text, while columns 1 and 2 size to fit optional reveal
 * and keyboard buttons that the visibility setters add and dispose on demand. Text, ImeMode and
 * ShortcutsEnabled pass through to the inner box, the watermark reaches it as a Win32 cue banner,
 * and its key events are raised again on this control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garretor.User.UI.UserControls.Components
{
    public partial class EXTextBox : Garretor.Windows.ThemeUserControl
    {
        /// <summary>
        /// Edit-control message that sets the cue banner; SendMessage passes the text in lParam as
        /// a UTF-16 string.
        /// </summary>
        private const int EM_SETCUEBANNER = 0x1501;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lParam);

        /// <summary>
        /// Buttons are built lazily; a null field means the button is not in the table, which the
        /// visibility setters check so they never add it twice.
        /// </summary>
        private Button btnPasswordShowIcon = null;
        private Button btnKeyboardIcon = null;
        private Color _borderColor = SystemColors.ControlText;
        private String _watermark = string.Empty; 
        private bool _passwordShowIconVisible = false;
        private bool _keyboardIconVisible = false;

        /// <summary>
        /// Builds the reveal button, stores it in the field and returns it for placement; flat,
        /// borderless, with transparent hover and press colours, and auto-sized so its column
        /// shrinks to the glyph.
        /// </summary>
        private Button PasswordShowIconButton()
        { 
            btnPasswordShowIcon = new Button();
            btnPasswordShowIcon.Text = "👁";
            btnPasswordShowIcon.BackColor = SystemColors.Window;
            btnPasswordShowIcon.FlatStyle = FlatStyle.Flat;
            btnPasswordShowIcon.FlatAppearance.BorderSize = 0; // 移除按钮边框
            btnPasswordShowIcon.FlatAppearance.MouseOverBackColor = Color.Transparent; // 移除按钮上移动的鼠标光
            btnPasswordShowIcon.FlatAppearance.MouseDownBackColor = Color.Transparent; // 移除按钮按下的背景
            btnPasswordShowIcon.Font = this.Font;
            btnPasswordShowIcon.Margin = new Padding(0, 0, 0, 0);
            btnPasswordShowIcon.AutoSize = true;
            btnPasswordShowIcon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnPasswordShowIcon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnPasswordShowIcon.TextAlign = ContentAlignment.MiddleCenter;
            btnPasswordShowIcon.Click += PasswordShowButton_Click;
            return btnPasswordShowIcon;
        }

        private void PasswordShowButton_Click(object sender, EventArgs e)
        {
            // Any mask other than '*', including none, goes to the else branch and becomes '*';
            // the glyph is highlighted only while the text is shown.
            if (txtContent.PasswordChar == '*')  //先处理要不要显示
            {
                txtContent.PasswordChar = '\0';
                (sender as Button).ForeColor = SystemColors.Highlight;
            }
            else  //再处理要不要密码隐藏
            {
                txtContent.PasswordChar = '*';
                (sender as Button).ForeColor = SystemColors.ControlText;
            }
            // Clicking the button takes focus away, so it is handed back to let typing continue.
            txtContent.Focus();     //焦点回到文本框
        }

        /// <summary>
        /// Same styling as the reveal button, but no click handler is attached here.
        /// </summary>
        private Button KeyboardIconButton()
        {
            btnKeyboardIcon = new Button();
            btnKeyboardIcon.Text = "⌨";
            btnKeyboardIcon.BackColor = SystemColors.Window;
            btnKeyboardIcon.FlatStyle = FlatStyle.Flat;
            btnKeyboardIcon.FlatAppearance.BorderSize = 0; // 移除按钮边框
            btnKeyboardIcon.FlatAppearance.MouseOverBackColor= Color.Transparent; // 移除按钮上移动的鼠标光
            btnKeyboardIcon.FlatAppearance.MouseDownBackColor = Color.Transparent; // 移除按钮按下的背景
            btnKeyboardIcon.Font = this.Font;
            btnKeyboardIcon.Margin = new Padding(0, 0, 0, 0);
            btnKeyboardIcon.AutoSize = true;
            btnKeyboardIcon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnKeyboardIcon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnKeyboardIcon.TextAlign = ContentAlignment.MiddleCenter;
            return btnKeyboardIcon;
        }

        #region 公布属性
        [Browsable(true) ]
        [Description("BorderColor")]
        [Category("扩展属性")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set 
            { 
                _borderColor = value;   
                // Repaint so OnPaint draws the border in the new colour.
                this.Invalidate();
            }
        }
        
        [Browsable(true)]
        [Description("Watermark")]
        [Category("扩展属性")]
        public String Watermark
        {
            get { return this._watermark; }
            set 
            { 
                this._watermark = value;
                // Pushed to the inner box at once, so the shown cue follows the property.
                SetWatermark(this.txtContent, _watermark);
            }
        }

        [Browsable(true)]
        [Description("Text")]
        [Category("外观")]
        public override String Text
        {
            // Reads and writes the inner box; the control's own base Text is not used.
            get { return txtContent.Text; }
            set { txtContent.Text = value; }
        }


        [Browsable(true)]
        [Description("PasswordShowIconVisible")]
        [Category("扩展属性")]
        public bool PasswordShowIconVisible
        {
            get { return this._passwordShowIconVisible; }
            set
            {
                _passwordShowIconVisible = value;
                // Enabling adds the button to column 1 only while the field is null, so setting
                // true twice leaves one button; it also masks the text.
                if (value==true)
                {
                   if (btnPasswordShowIcon == null) tableLayoutPanel1.Controls.Add(PasswordShowIconButton(), 1, 0);
                   txtContent.PasswordChar = '*';
                } 
                else
                {
                    // The inner box always fills one cell, so a count above 1 means a button is
                    // present. Disabling disposes the button and clears the field, so enabling
                    // again builds a fresh one, and unmasks the text.
                    if ((btnPasswordShowIcon!=null)&& (this.tableLayoutPanel1.Controls.Count > 1))
                    {
                        tableLayoutPanel1.Controls.Remove(btnPasswordShowIcon);
                    } 
                    btnPasswordShowIcon?.Dispose();
                    btnPasswordShowIcon = null;
                    txtContent.PasswordChar = '\0';
                }
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("KeyboardIconVisible")]
        [Category("扩展属性")]
        public bool KeyboardIconVisible
        {
            get { return this._keyboardIconVisible; }
            set
            {
                _keyboardIconVisible = value;
                if (value == true)
                {
                    // Column 2 holds the keyboard button, added only while the field is null;
                    // disabling disposes it and clears the field.
                    if (btnKeyboardIcon == null) tableLayoutPanel1.Controls.Add(KeyboardIconButton(), 2, 0);
                }
                else
                {
                    if ((btnKeyboardIcon != null) && (this.tableLayoutPanel1.Controls.Count > 1))
                    {
                        tableLayoutPanel1.Controls.Remove(btnKeyboardIcon);
                    }
                    btnKeyboardIcon?.Dispose();
                    btnKeyboardIcon = null;
                }
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Description("ImeMode")]
        [Category("行为")]
        public ImeMode ImeMode
        {
            get { return this.txtContent.ImeMode; }
            set { this.txtContent.ImeMode = value; }
        }


        [Browsable(true)]
        [Description("ShortcutsEnabled")]
        [Category("行为")]
        public bool ShortcutsEnabled
        {
            get { return this.txtContent.ShortcutsEnabled; }
            set { this.txtContent.ShortcutsEnabled = value; }
        }
        #endregion


        public EXTextBox()
        {
            InitializeComponent();
            FontChanged += EXTextBox_FontChanged;
            // Re-raise the inner box's key events so handlers attached to this control see keys
            // typed into it.
            txtContent.KeyDown += TxtContent_KeyDown;
            txtContent.KeyPress += TxtContent_KeyPress;
            txtContent.KeyUp += TxtContent_KeyUp;
        }

        /// <summary>
        /// Keeps the inner box and any buttons on the control's font and sets the height to the
        /// inner box plus 8; the designer's 14-pixel box gives its 22-pixel height.
        /// </summary>
        private void EXTextBox_FontChanged(object sender, EventArgs e)
        {
            this.txtContent.Font = this.Font;
            this.Height = txtContent.Height + 8;
            if (btnPasswordShowIcon!=null) btnPasswordShowIcon.Font = this.Font;
            if (btnKeyboardIcon != null) btnKeyboardIcon.Font = this.Font;
            this.Invalidate();
        }

        private void TxtContent_KeyDown(object sender, KeyEventArgs e)
        {
            // The same args object is passed on, so a handler that sets Handled changes this same
            // event.
            OnKeyDown(e);// 将事件传播到 UserControl
        }

        private void TxtContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e); // 将事件传播到 UserControl
        }

        private void TxtContent_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);// 将事件传播到 UserControl
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Drawn on the client rectangle's outer pixel; the designer's 1-pixel padding keeps
            // the inner table off that ring.
            ControlPaint.DrawBorder(g, this.ClientRectangle, _borderColor, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }


        /// <summary>
        /// 对指定的文本框的的CueBanner属性进行设置.
        /// </summary>
        /// <param name="textBox">需要设置的文本框.</param>
        /// <param name="watermark">水印文本.</param>
        public void SetWatermark(TextBox textBox, string watermark)
        {
             // Reading Handle creates the window if needed; wParam 0 makes the edit control hide
             // the cue text once it has focus.
             SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, watermark);
        }
    }
}
