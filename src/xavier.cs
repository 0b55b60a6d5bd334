/*
 * Shows a borderless window whose top panel works as a hand-made title bar and whose four buttons
 * each play a sound resource. With no system border, dragging, minimizing, maximizing and closing
 * come from handlers on Panel1, Label1 and three picture boxes. A left press on the panel or label
 * stores an offset in mouse_move, and the move and release handlers add it to the screen cursor to
 * place the form. Each control property rewires its handlers when assigned, and
 * InitializeComponent assigns every one, so the handlers are live once the constructor returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using OfficialVelneLixSoundboard.My;
using OfficialVelneLixSoundboard.My.Resources;
using AudioPlayMode = Microsoft.VisualBasic.AudioPlayMode;

namespace OfficialVelneLixSoundboard
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class xavier : Form
    {
        private IContainer components;

        private Label _Label1;
        private PictureBox _PictureBox3;
        private PictureBox _PictureBox2;
        private PictureBox _PictureBox1;
        private Panel _Panel1;
        private Button _Button2;
        private Button _Button1;
        private Button _Button3;
        private Button _Button4;

        /// <summary>
        /// Assigning first unhooks the four mouse handlers from the old label, then hooks them to
        /// the new one, so a swap leaves no handler on a discarded label and reassigning the same
        /// label keeps one subscription. Synchronized makes the setter lock on the form instance.
        /// The other control properties follow this pattern with their own handlers.
        /// </summary>
        internal virtual Label Label1 {
            get { return _Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Label1 != null)
                {
                    _Label1.MouseDown -= Label1_MouseDown;
                    _Label1.MouseUp -= Label1_MouseUp;
                    _Label1.MouseMove -= Label1_MouseMove;
                    _Label1.MouseDoubleClick -= Label1_MouseDoubleClick;
                }
                _Label1 = value;
                if (_Label1 != null)
                {
                    _Label1.MouseDown += Label1_MouseDown;
                    _Label1.MouseUp += Label1_MouseUp;
                    _Label1.MouseMove += Label1_MouseMove;
                    _Label1.MouseDoubleClick += Label1_MouseDoubleClick;
                }
            }
        }

        internal virtual PictureBox PictureBox3 {
            get { return _PictureBox3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_PictureBox3 != null) _PictureBox3.Click -= PictureBox3_Click;
                _PictureBox3 = value;
                if (_PictureBox3 != null) _PictureBox3.Click += PictureBox3_Click;
            }
        }

        internal virtual PictureBox PictureBox2 {
            get { return _PictureBox2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_PictureBox2 != null) _PictureBox2.Click -= PictureBox2_Click;
                _PictureBox2 = value;
                if (_PictureBox2 != null) _PictureBox2.Click += PictureBox2_Click;
            }
        }

        internal virtual PictureBox PictureBox1 {
            get { return _PictureBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_PictureBox1 != null) _PictureBox1.Click -= PictureBox1_Click;
                _PictureBox1 = value;
                if (_PictureBox1 != null) _PictureBox1.Click += PictureBox1_Click;
            }
        }

        /// <summary>
        /// A press on the bare panel sets the drag offset through Label1_MouseDown, as a label
        /// press does.
        /// </summary>
        internal virtual Panel Panel1 {
            get { return _Panel1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Panel1 != null)
                {
                    // Label1_MouseDown subtracts the sender's Left and Top, which are (0, 0) for
                    // the panel, so a press at (200, 15) stores (-200, -15).
                    _Panel1.MouseDown -= Label1_MouseDown;
                    _Panel1.MouseUp -= Panel1_MouseUp;
                    _Panel1.MouseMove -= Panel1_MouseMove;
                    _Panel1.MouseDoubleClick -= Panel1_MouseDoubleClick;
                }
                _Panel1 = value;
                if (_Panel1 != null)
                {
                    _Panel1.MouseDown += Label1_MouseDown;
                    _Panel1.MouseUp += Panel1_MouseUp;
                    _Panel1.MouseMove += Panel1_MouseMove;
                    _Panel1.MouseDoubleClick += Panel1_MouseDoubleClick;
                }
            }
        }

        /// <summary>
        /// On screen Button2 is leftmost at x 18, followed by Button1, Button3 and Button4 at
        /// 100-pixel steps, so the names do not follow screen order.
        /// </summary>
        internal virtual Button Button2 {
            get { return _Button2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Button2 != null) _Button2.Click -= Button2_Click;
                _Button2 = value;
                if (_Button2 != null) _Button2.Click += Button2_Click;
            }
        }

        internal virtual Button Button1 {
            get { return _Button1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Button1 != null) _Button1.Click -= Button1_Click;
                _Button1 = value;
                if (_Button1 != null) _Button1.Click += Button1_Click;
            }
        }

        internal virtual Button Button3 {
            get { return _Button3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Button3 != null) _Button3.Click -= Button3_Click;
                _Button3 = value;
                if (_Button3 != null) _Button3.Click += Button3_Click;
            }
        }

        internal virtual Button Button4 {
            get { return _Button4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if (_Button4 != null) _Button4.Click -= Button4_Click;
                _Button4 = value;
                if (_Button4 != null) _Button4.Click += Button4_Click;
            }
        }
        /// <summary>
        /// Negated offset from the form's top-left to the pressed point. Only Label1_MouseDown
        /// writes it, and the move and release handlers of both Label1 and Panel1 read it. It stays
        /// (0, 0) until the first press.
        /// </summary>
        private Point mouse_move;

        public xavier()
        {
            // Load is hooked before the controls are built, but xavier_Load has no body, so
            // nothing runs on load.
            Load += xavier_Load;
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if disposing the
            // container throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the controls inside SuspendLayout/BeginInit and ResumeLayout/EndInit so layout
        /// runs once at the end. Border style None removes the system caption, so Panel1, docked to
        /// the top and 32 pixels high, carries the caption controls. The three picture boxes are
        /// anchored top-right so they stay at the right edge when the form widens.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new Label();
            Panel1 = new Panel();
            Button2 = new Button();
            Button1 = new Button();
            Button3 = new Button();
            Button4 = new Button();
            PictureBox3 = new PictureBox();
            PictureBox2 = new PictureBox();
            PictureBox1 = new PictureBox();
            Panel1.SuspendLayout();
            ((ISupportInitialize)PictureBox3).BeginInit();
            ((ISupportInitialize)PictureBox2).BeginInit();
            ((ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            //
            // Label1
            //
            Label1.AutoSize = true;
            Label1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Label1.Location = new Point(13, 4);
            Label1.Name = "Label1";
            Label1.Size = new Size(314, 25);
            Label1.TabIndex = 3;
            Label1.Text = "Bramble77 | KF25 Soundboard";
            //
            // Panel1
            //
            Panel1.BackColor = SystemColors.ControlDark;
            Panel1.Controls.Add(Label1);
            Panel1.Controls.Add(PictureBox3);
            Panel1.Controls.Add(PictureBox2);
            Panel1.Controls.Add(PictureBox1);
            Panel1.Dock = DockStyle.Top;
            Panel1.Location = new Point(0, 0);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(457, 32);
            Panel1.TabIndex = 11;
            //
            // Button2
            //
            Button2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Button2.Location = new Point(18, 38);
            Button2.Name = "Button2";
            Button2.Size = new Size(94, 54);
            Button2.TabIndex = 12;
            Button2.Text = "Like Sex";
            Button2.UseVisualStyleBackColor = true;
            //
            // Button1
            //
            Button1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Button1.Location = new Point(118, 38);
            Button1.Name = "Button1";
            Button1.Size = new Size(94, 54);
            Button1.TabIndex = 13;
            Button1.Text = "Ego";
            Button1.UseVisualStyleBackColor = true;
            //
            // Button3
            //
            Button3.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Button3.Location = new Point(218, 38);
            Button3.Name = "Button3";
            Button3.Size = new Size(94, 54);
            Button3.TabIndex = 14;
            Button3.Text = "Crack";
            Button3.UseVisualStyleBackColor = true;
            //
            // Button4
            //
            Button4.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Button4.Location = new Point(318, 38);
            Button4.Name = "Button4";
            Button4.Size = new Size(94, 54);
            Button4.TabIndex = 15;
            Button4.Text = "Throwing Up";
            Button4.UseVisualStyleBackColor = true;
            //
            // PictureBox3
            //
            PictureBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PictureBox3.Image = Resources.minimized;
            PictureBox3.Location = new Point(345, 3);
            PictureBox3.Name = "PictureBox3";
            PictureBox3.Size = new Size(34, 26);
            PictureBox3.TabIndex = 2;
            PictureBox3.TabStop = false;
            //
            // PictureBox2
            //
            PictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PictureBox2.Image = Resources.state_mamim;
            PictureBox2.Location = new Point(385, 3);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(34, 29);
            PictureBox2.TabIndex = 1;
            PictureBox2.TabStop = false;
            //
            // PictureBox1
            //
            PictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PictureBox1.Image = Resources.X_button;
            PictureBox1.Location = new Point(425, 1);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(32, 28);
            PictureBox1.TabIndex = 0;
            PictureBox1.TabStop = false;
            //
            // xavier
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(457, 110);
            Controls.Add(Button4);
            Controls.Add(Button3);
            Controls.Add(Button1);
            Controls.Add(Button2);
            Controls.Add(Panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "xavier";
            ShowIcon = false;
            Text = "xavier";
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            ((ISupportInitialize)PictureBox3).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            ((ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
            // Takes the place of the system close button that the border style removes.
            Close();
        }

        private void PictureBox3_Click(object sender, EventArgs e)
        {
            // The form has no caption buttons of its own, so restoring goes through the taskbar.
            WindowState = FormWindowState.Minimized;
        }

        private void PictureBox2_Click(object sender, EventArgs e)
        {
            // The same toggle is copied into Panel1_MouseDoubleClick and Label1_MouseDoubleClick,
            // so a change has to be made in all three. Any state other than Normal, including
            // Minimized, goes back to Normal.
            if (WindowState == FormWindowState.Normal)
            {
                // A borderless maximized form would cover the whole screen. Capping MaximumSize at
                // the working area of the screen holding the form keeps the taskbar visible, and
                // the cap stays set after restoring.
                MaximumSize = Screen.FromRectangle(Bounds).WorkingArea.Size;
                WindowState = FormWindowState.Maximized;
                // The icon swaps to the restore image, and the else branch puts back the maximize
                // image.
                PictureBox2.Image = Resources.state_toggle;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                PictureBox2.Image = Resources.state_mamim;
            }
        }

        private void Panel1_MouseUp(object sender, MouseEventArgs e)
        {
            // Places the form once more at release, with the same arithmetic as Panel1_MouseMove.
            if (e.Button == MouseButtons.Left)
            {
                var mouse = Control.MousePosition;
                mouse.Offset(mouse_move.X, mouse_move.Y);
                Location = mouse;
            }
        }

        private void Panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs repeatedly during a left-button drag. Control.MousePosition is in screen
            // coordinates, so adding the stored negative offset gives the form's new top-left.
            // Example: offset (-200, -15) and cursor (600, 400) move the form to (400, 385).
            if (e.Button == MouseButtons.Left)
            {
                var mouse = Control.MousePosition;
                mouse.Offset(mouse_move.X, mouse_move.Y);
                Location = mouse;
            }
        }

        private void Panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the bare caption area gives the same toggle as PictureBox2_Click.
            if (WindowState == FormWindowState.Normal)
            {
                MaximumSize = Screen.FromRectangle(Bounds).WorkingArea.Size;
                WindowState = FormWindowState.Maximized;
                PictureBox2.Image = Resources.state_toggle;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                PictureBox2.Image = Resources.state_mamim;
            }
        }

        private void Label1_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the negated press point on the form (Panel1 sits at the form's origin, Label1
            // inside it), so adding it to the screen cursor later keeps that point under the
            // cursor. Example: a press at (40, 10) on Label1 at (13, 4) gives (-53, -14); with the
            // cursor at (500, 300) the form moves to (447, 286).
            var pressed = (Control)sender;
            mouse_move = new Point(-e.X - pressed.Left, -e.Y - pressed.Top);
        }

        private void Label1_MouseUp(object sender, MouseEventArgs e)
        {
            // The label needs its own handlers because mouse events go to the control under the
            // cursor, not to its parent panel.
            if (e.Button == MouseButtons.Left)
            {
                var mouse = Control.MousePosition;
                mouse.Offset(mouse_move.X, mouse_move.Y);
                Location = mouse;
            }
        }

        private void Label1_MouseMove(object sender, MouseEventArgs e)
        {
            // Mirrors Panel1_MouseMove when the drag starts on the label text.
            if (e.Button == MouseButtons.Left)
            {
                var mouse = Control.MousePosition;
                mouse.Offset(mouse_move.X, mouse_move.Y);
                Location = mouse;
            }
        }

        private void Label1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The label covers much of the caption, so double-clicking its text also toggles
            // maximize.
            if (WindowState == FormWindowState.Normal)
            {
                MaximumSize = Screen.FromRectangle(Bounds).WorkingArea.Size;
                WindowState = FormWindowState.Maximized;
                PictureBox2.Image = Resources.state_toggle;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                PictureBox2.Image = Resources.state_mamim;
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            // Background mode starts playback and returns at once, so the click handler does not
            // block the window.
            MyProject.Computer.Audio.Play(Resources.Xavier64, AudioPlayMode.Background);
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            MyProject.Computer.Audio.Play(Resources.Xavier64_2, AudioPlayMode.Background);
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            MyProject.Computer.Audio.Play(Resources.xavier64_3, AudioPlayMode.Background);
        }

        /// <summary>
        /// Has no body, though the constructor still subscribes it to Load.
        /// </summary>
        private void xavier_Load(object sender, EventArgs e)
        {
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            // The rightmost button plays its own resource in the same background mode as the other
            // three.
            MyProject.Computer.Audio.Play(Resources.Xavier64_4, AudioPlayMode.Background);
        }
    }

}
