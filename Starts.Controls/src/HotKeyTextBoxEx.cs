/*
 * A read-only text box that records a key combination as the user presses it, shows it as text
 * such as "Ctrl + Alt + F5", and stores it in Modifiers and Key. OnKeyDown builds the text and
 * sets _isHotKey when a full combination, or a clear through Back or Delete, was taken. OnKeyUp
 * then resets everything to NoneHotKey if that press did not complete one. OnGotFocus clears text
 * left with a trailing "+". KeyModifier is a flags enum whose bits are OR-ed into Modifiers.
 */
using System;
using System.Windows.Forms;

namespace Starts.Controls
{
    /// <summary>
    /// 支持快捷键的编辑器
    /// </summary>
    public class HotKeyTextBoxEx:TextBox
    {
        public HotKeyTextBoxEx()
        {
            // With ReadOnly set, typed characters are not inserted, so only the key handlers
            // change Text.
            this.ReadOnly = true;
        }

        /// <summary>
        /// 无快捷键显示
        /// </summary>
        private string _noneHotKey = "无";
        /// <summary>
        /// Shown when no hotkey is set, including after Back, Delete or an unfinished combination.
        /// </summary>
        public string NoneHotKey
        {
            get { return _noneHotKey; }
            set { _noneHotKey = value; }
        }

        /// <summary>
        /// 判断当前是否快捷键
        /// </summary>
        private bool _isHotKey;

        private KeyModifier _modifiers;
        /// <summary>
        /// 获取已经定义热键的修饰符
        /// </summary>
        public KeyModifier Modifiers
        {
            get { return _modifiers; }
            set { _modifiers = value; }
        }

        private Keys _key;
        /// <summary>
        /// 获取热键登记的键
        /// </summary>
        public Keys Key
        {
            get { return _key; }
            set { _key = value; }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // _isHotKey comes only from the KeyDown just before. For example, pressing and
            // releasing Ctrl alone leaves it false, so the box is cleared.
            if (!_isHotKey)
            {
                this.Text = _noneHotKey;
                this.SelectionStart = this.Text.Length;
                _modifiers = KeyModifier.None;
                _key = Keys.None;
            }

            base.OnKeyUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Reset on every press so OnKeyUp judges only this press.
            _isHotKey = false;

            // This branch also runs when modifiers are held, so Ctrl + Delete clears the box
            // instead of being recorded.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                this.Text = _noneHotKey;
                this.SelectionStart = this.Text.Length;
                _modifiers = KeyModifier.None;
                _key = Keys.None;
                e.Handled = true;
                _isHotKey = true;
                return;
            }
            else if (e.Modifiers == Keys.None)
            {
                // A key pressed without modifiers gets Ctrl and Alt added. Pressing F5 shows "Ctrl
                // + Alt + F5" and stores Alt | Ctrl with F5.
                if (e.KeyCode != Keys.None)
                {
                    this.Text = String.Format("Ctrl + Alt + {0}", e.KeyCode.ToString());
                    this.SelectionStart = this.Text.Length;
                    _modifiers = KeyModifier.Alt | KeyModifier.Ctrl;
                    _key = e.KeyCode;
                    e.Handled = true;
                    _isHotKey = true;
                }
            }
            else
            {
                // Modifiers are appended in the fixed order Ctrl, Alt, Shift, so Shift+Ctrl+A
                // shows "Ctrl + Shift + A". While only modifiers are held, the text ends in "+ "
                // and _key keeps its earlier value.
                String str = "";
                _modifiers = KeyModifier.None;
                if (e.Control)
                {
                    str = "Ctrl + ";
                    this.Text = str;
                    this.SelectionStart = this.Text.Length;
                    _modifiers = KeyModifier.Ctrl;
                }
                if (e.Alt)
                {
                    str = String.Format("{0}Alt + ", str);
                    this.Text = str;
                    this.SelectionStart = this.Text.Length;
                    _modifiers |= KeyModifier.Alt;
                }
                if (e.Shift)
                {
                    str = String.Format("{0}Shift + ", str);
                    this.Text = str;
                    this.SelectionStart = this.Text.Length;
                    _modifiers |= KeyModifier.Shift;
                }
                // The modifier keys themselves are skipped, so holding Ctrl shows "Ctrl + " until
                // a non-modifier key arrives. Menu is the Alt key's code.
                if (e.KeyCode != Keys.None &&
                    e.KeyCode != Keys.Menu &&
                    e.KeyCode != Keys.ControlKey &&
                    e.KeyCode != Keys.ShiftKey &&
                    e.KeyCode != Keys.Delete &&
                    e.KeyCode != Keys.Back)
                {
                    str += e.KeyCode.ToString();
                    this.Text = str;
                    this.SelectionStart = this.Text.Length;
                    _key = e.KeyCode;
                    e.Handled = true;
                    _isHotKey = true;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Moves the caret back to the end after a click, matching every other text update.
            this.SelectionStart = this.Text.Length;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // A trailing "+" means only modifiers were recorded, so the partial combination is
            // discarded.
            if (this.Text.TrimEnd().EndsWith("+"))
            {
                this.Text = _noneHotKey;
                _modifiers = KeyModifier.None;
                _key = Keys.None;
                this.SelectionStart = this.Text.Length;
            }
        }
    }

    /// <summary>
    /// 按键标识
    /// </summary>
    [FlagsAttribute]
    public enum KeyModifier
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// Alt 键
        /// </summary>
        Alt = 0x0001,
        /// <summary>
        /// Ctrl 键
        /// </summary>
        Ctrl = 0x0002,
        /// <summary>
        /// Shift 键
        /// </summary>
        Shift = 0x0004,
        /// <summary>
        /// WindowsKey 键
        /// </summary>
        Win = 0x0008,
    }
}
