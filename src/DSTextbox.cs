/*
 * Wraps a borderless TextBox that fills a UserControl, and paints a border on the control as a
 * full rectangle or a single bottom line. The inner box's Enter and Leave set a focus flag and
 * repaint, so OnPaint picks either the focus colour or the plain one. Its KeyPress is raised again
 * as the wrapper's own event. Colour, font, text, password and multiline settings pass through to
 * the inner box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace password_generator_win
{
    /// <summary>
    /// A text box with a border of its own: all round, or only a line under it when
    /// UnderlinedStyle is set, drawn in BorderFocusColor while the inner box has the focus.
    /// </summary>
    public class DSTextbox : UserControl
    {
        private TextBox textBox1;

        private Color borderColor = Color.MediumSlateBlue;

        private Color borderFocusColor = Color.HotPink;

        private int borderSize = 2;

        private bool underlinedStyle = false;

        private bool isFocused = false;

        public DSTextbox()
        {
            textBox1 = new TextBox();
            // Drops the TextBox's own frame, so the frame comes from OnPaint instead.
            textBox1.BorderStyle = BorderStyle.None;
            textBox1.Dock = DockStyle.Fill;
            // These three hooks are added once. The handlers below turn them into the wrapper's
            // KeyPress and its focus state.
            textBox1.KeyPress += new KeyPressEventHandler(textBox1_KeyPress);
            textBox1.Enter += new EventHandler(textBox1_Enter);
            textBox1.Leave += new EventHandler(textBox1_Leave);
            Controls.Add(textBox1);
        }

        public Color BorderColor
        {
            get { return borderColor; }
            // Invalidate queues a repaint so the new colour shows at once. BorderSize and
            // UnderlinedStyle do the same.
            set { borderColor = value; Invalidate(); }
        }

        public Color BorderFocusColor
        {
            get { return borderFocusColor; }
            set { borderFocusColor = value; }
        }

        public int BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; Invalidate(); }
        }

        public bool UnderlinedStyle
        {
            get { return underlinedStyle; }
            set { underlinedStyle = value; Invalidate(); }
        }

        public bool PasswordChar
        {
            get { return textBox1.UseSystemPasswordChar; }
            set { textBox1.UseSystemPasswordChar = value; }
        }

        public bool Multiline
        {
            get { return textBox1.Multiline; }
            set { textBox1.Multiline = value; }
        }

        public string Texts
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            // Each of these overrides also sets the inner box, which fills the control, so the
            // typed text matches the wrapper's colours and font.
            set { base.BackColor = value; textBox1.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; textBox1.ForeColor = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; textBox1.Font = value; }
        }

        /// <summary>
        /// Puts the caret into the inner box. The forms also call this from Leave, while the focus
        /// is still moving on, so on a shown control the caret is set once that move is done.
        /// </summary>
        public new bool Focus()
        {
            // BeginInvoke needs a window handle. Before one exists, the call goes straight to the
            // inner box.
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(() => textBox1.Focus()));
                return true;
            }
            return textBox1.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The pen colour follows isFocused, which the Enter and Leave handlers set. The using
            // block frees the pen after each paint.
            using (Pen pen = new Pen(isFocused ? borderFocusColor : borderColor, borderSize))
            {
                if (underlinedStyle)
                {
                    // A pen is centred on its line, so drawing at Height - borderSize/2 keeps the
                    // whole stroke inside. With Height 30 and size 2, the line sits at 29 and
                    // covers 28 to 30.
                    e.Graphics.DrawLine(pen, 0, Height - borderSize / 2f, Width, Height - borderSize / 2f);
                }
                else
                {
                    // Every side gets the same half-width inset. Size 2 on a 100 by 30 control
                    // draws a 98 by 28 rectangle from (1,1), and its stroke reaches the outer
                    // edges.
                    e.Graphics.DrawRectangle(pen, borderSize / 2f, borderSize / 2f, Width - borderSize, Height - borderSize);
                }
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same args object is passed on, so a handler on the wrapper can set Handled and
            // have it apply to the inner box's keystroke.
            OnKeyPress(e);
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
            isFocused = true;
            Invalidate();
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            isFocused = false;
            Invalidate();
        }
    }
}
