/*
 * A borderless settings window with an About tab and an Update tab. When the form loads it shows
 * the running product version, then calls checkupdates. That method reads a version string from a
 * URL (UPDATE_URL, or a built-in default), compares it with Application.ProductVersion, and sets
 * the status labels and the download button from the result. With no border, the top panel and its
 * title label act as a title bar: MouseDown records a grab offset, MouseMove and MouseUp move the
 * form, and double-click or the picture boxes minimize, maximize, restore or close it. Each
 * control sits behind a property whose setter detaches handlers from the old control and attaches
 * them to the new one, so InitializeComponent's assignments wire the events.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace OfficialVelneLixSoundboard
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class settings : Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally makes sure the base Form still releases its window handle even if
            // disposing the component container throws.
            try
            {
                // Only an explicit Dispose (disposing true) touches managed components, and the
                // null check covers a form whose container was never created.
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Panel1 = new Panel();
            Label1 = new Label();
            TabControl1 = new TabControl();
            TabPage1 = new TabPage();
            Label6 = new Label();
            Label5 = new Label();
            LinkLabel2 = new LinkLabel();
            Label4 = new Label();
            LinkLabel1 = new LinkLabel();
            Label3 = new Label();
            Label2 = new Label();
            TabPage2 = new TabPage();
            Label7 = new Label();
            PictureBox3 = new PictureBox();
            PictureBox2 = new PictureBox();
            PictureBox1 = new PictureBox();
            Label8 = new Label();
            Label9 = new Label();
            Label10 = new Label();
            Label11 = new Label();
            Label12 = new Label();
            Button1 = new Button();
            Panel1.SuspendLayout();
            TabControl1.SuspendLayout();
            TabPage1.SuspendLayout();
            TabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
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
            Panel1.Size = new Size(800, 32);
            Panel1.TabIndex = 12;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label1.Location = new Point(13, 4);
            Label1.Name = "Label1";
            Label1.Size = new Size(307, 25);
            Label1.TabIndex = 3;
            Label1.Text = "Settings | ZENVAREN Soundboard";
            // 
            // TabControl1
            // 
            TabControl1.Controls.Add(TabPage1);
            TabControl1.Controls.Add(TabPage2);
            TabControl1.Dock = DockStyle.Fill;
            TabControl1.Location = new Point(0, 32);
            TabControl1.Name = "TabControl1";
            TabControl1.SelectedIndex = 0;
            TabControl1.Size = new Size(800, 418);
            TabControl1.TabIndex = 13;
            // 
            // TabPage1
            // 
            TabPage1.Controls.Add(Label6);
            TabPage1.Controls.Add(Label5);
            TabPage1.Controls.Add(LinkLabel2);
            TabPage1.Controls.Add(Label4);
            TabPage1.Controls.Add(LinkLabel1);
            TabPage1.Controls.Add(Label3);
            TabPage1.Controls.Add(Label2);
            TabPage1.Location = new Point(4, 22);
            TabPage1.Name = "TabPage1";
            TabPage1.Padding = new Padding(3);
            TabPage1.Size = new Size(792, 392);
            TabPage1.TabIndex = 0;
            TabPage1.Text = "About";
            TabPage1.UseVisualStyleBackColor = true;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label6.Location = new Point(245, 201);
            Label6.Name = "Label6";
            Label6.Size = new Size(126, 25);
            Label6.TabIndex = 6;
            Label6.Text = "[VERSION]";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label5.Location = new Point(16, 201);
            Label5.Name = "Label5";
            Label5.Size = new Size(223, 25);
            Label5.TabIndex = 5;
            Label5.Text = "Application Version:";
            // 
            // LinkLabel2
            // 
            LinkLabel2.AutoSize = true;
            LinkLabel2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LinkLabel2.Location = new Point(233, 117);
            LinkLabel2.Name = "LinkLabel2";
            LinkLabel2.Size = new Size(166, 25);
            LinkLabel2.TabIndex = 4;
            LinkLabel2.TabStop = true;
            LinkLabel2.Text = "AldaVo";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label4.Location = new Point(16, 117);
            Label4.Name = "Label4";
            Label4.Size = new Size(211, 25);
            Label4.TabIndex = 3;
            Label4.Text = "Voice Recorded by";
            // 
            // LinkLabel1
            // 
            LinkLabel1.AutoSize = true;
            LinkLabel1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LinkLabel1.Location = new Point(233, 70);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new Size(121, 25);
            LinkLabel1.TabIndex = 2;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "VelnoZa";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label3.Location = new Point(16, 70);
            Label3.Name = "Label3";
            Label3.Size = new Size(156, 25);
            Label3.TabIndex = 1;
            Label3.Text = "Developed by";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label2.Location = new Point(16, 17);
            Label2.Name = "Label2";
            Label2.Size = new Size(300, 25);
            Label2.TabIndex = 0;
            Label2.Text = "AldaVo Soundboard";
            // 
            // TabPage2
            // 
            TabPage2.Controls.Add(Button1);
            TabPage2.Controls.Add(Label12);
            TabPage2.Controls.Add(Label11);
            TabPage2.Controls.Add(Label10);
            TabPage2.Controls.Add(Label9);
            TabPage2.Controls.Add(Label8);
            TabPage2.Controls.Add(Label7);
            TabPage2.Location = new Point(4, 22);
            TabPage2.Name = "TabPage2";
            TabPage2.Padding = new Padding(3);
            TabPage2.Size = new Size(792, 392);
            TabPage2.TabIndex = 1;
            TabPage2.Text = "Update";
            TabPage2.UseVisualStyleBackColor = true;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label7.Location = new Point(16, 17);
            Label7.Name = "Label7";
            Label7.Size = new Size(99, 25);
            Label7.TabIndex = 1;
            Label7.Text = "Updates";
            // 
            // PictureBox3
            // 
            PictureBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PictureBox3.Image = My.Resources.Resources.minimized;
            PictureBox3.Location = new Point(688, 3);
            PictureBox3.Name = "PictureBox3";
            PictureBox3.Size = new Size(34, 26);
            PictureBox3.TabIndex = 2;
            PictureBox3.TabStop = false;
            // 
            // PictureBox2
            // 
            PictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PictureBox2.Image = My.Resources.Resources.state_mamim;
            PictureBox2.Location = new Point(728, 3);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(34, 29);
            PictureBox2.TabIndex = 1;
            PictureBox2.TabStop = false;
            // 
            // PictureBox1
            // 
            PictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PictureBox1.Image = My.Resources.Resources.X_button;
            PictureBox1.Location = new Point(768, 1);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(32, 28);
            PictureBox1.TabIndex = 0;
            PictureBox1.TabStop = false;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label8.Location = new Point(16, 66);
            Label8.Name = "Label8";
            Label8.Size = new Size(198, 25);
            Label8.TabIndex = 2;
            Label8.Text = "Current Version:  ";
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label9.Location = new Point(16, 102);
            Label9.Name = "Label9";
            Label9.Size = new Size(171, 25);
            Label9.TabIndex = 3;
            Label9.Text = "Latest Version:";
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label10.Location = new Point(207, 66);
            Label10.Name = "Label10";
            Label10.Size = new Size(106, 25);
            Label10.TabIndex = 4;
            Label10.Text = "[Version]";
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label11.Location = new Point(207, 102);
            Label11.Name = "Label11";
            Label11.Size = new Size(106, 25);
            Label11.TabIndex = 5;
            Label11.Text = "[Version]";
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label12.Location = new Point(16, 143);
            Label12.Name = "Label12";
            Label12.Size = new Size(237, 25);
            Label12.TabIndex = 6;
            Label12.Text = "[Update Ready/None]";
            // 
            // Button1
            // 
            Button1.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Button1.Location = new Point(21, 189);
            Button1.Name = "Button1";
            Button1.Size = new Size(292, 38);
            Button1.TabIndex = 7;
            Button1.Text = "Download...";
            Button1.UseVisualStyleBackColor = true;
            // 
            // settings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(TabControl1);
            Controls.Add(Panel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "settings";
            ShowIcon = false;
            Text = "settings";
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            TabControl1.ResumeLayout(false);
            TabPage1.ResumeLayout(false);
            TabPage1.PerformLayout();
            TabPage2.ResumeLayout(false);
            TabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Assigning Panel1 moves its four mouse handlers to the new panel, so the top strip can
        /// drag the form and toggle maximize.
        /// </summary>
        internal virtual Panel Panel1
        {
            get
            {
                return _Panel1;
            }

            // The Synchronized attribute locks on the form instance during the swap, and unhooking
            // first keeps a replaced panel from still raising events into this form.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Panel1 != null)
                {
                    // MouseDown shares Label1_MouseDown with the title label, which is correct for
                    // both because that handler adds the sender's own Left/Top to the press point.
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

        private Panel _Panel1;
        /// <summary>
        /// The title label gets the same four mouse events as Panel1, so grabbing the text drags
        /// the form just as grabbing the strip does.
        /// </summary>
        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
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

        private Label _Label1;
        /// <summary>
        /// PictureBox3 is the minimize button, wired to PictureBox3_Click.
        /// </summary>
        internal virtual PictureBox PictureBox3
        {
            get
            {
                return _PictureBox3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_PictureBox3 != null)
                {
                    _PictureBox3.Click -= PictureBox3_Click;
                }

                _PictureBox3 = value;
                if (_PictureBox3 != null)
                {
                    _PictureBox3.Click += PictureBox3_Click;
                }
            }
        }

        private PictureBox _PictureBox3;
        /// <summary>
        /// PictureBox2 is the maximize/restore button, and its image is swapped by every handler
        /// that changes WindowState.
        /// </summary>
        internal virtual PictureBox PictureBox2
        {
            get
            {
                return _PictureBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_PictureBox2 != null)
                {
                    _PictureBox2.Click -= PictureBox2_Click;
                }

                _PictureBox2 = value;
                if (_PictureBox2 != null)
                {
                    _PictureBox2.Click += PictureBox2_Click;
                }
            }
        }

        private PictureBox _PictureBox2;
        /// <summary>
        /// PictureBox1 is the close button, wired to PictureBox1_Click.
        /// </summary>
        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_PictureBox1 != null)
                {
                    _PictureBox1.Click -= PictureBox1_Click;
                }

                _PictureBox1 = value;
                if (_PictureBox1 != null)
                {
                    _PictureBox1.Click += PictureBox1_Click;
                }
            }
        }

        private PictureBox _PictureBox1;
        /// <summary>
        /// The TabControl, the tab pages and the plain labels have no handlers, so their setters
        /// only store the new control.
        /// </summary>
        internal virtual TabControl TabControl1
        {
            get
            {
                return _TabControl1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabControl1 = value;
            }
        }

        private TabControl _TabControl1;
        internal virtual TabPage TabPage1
        {
            get
            {
                return _TabPage1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage1 = value;
            }
        }

        private TabPage _TabPage1;
        /// <summary>
        /// LinkLabel2 opens the voice link, and LinkLabel1 below opens the developer link.
        /// </summary>
        internal virtual LinkLabel LinkLabel2
        {
            get
            {
                return _LinkLabel2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_LinkLabel2 != null)
                {
                    _LinkLabel2.LinkClicked -= LinkLabel2_LinkClicked;
                }

                _LinkLabel2 = value;
                if (_LinkLabel2 != null)
                {
                    _LinkLabel2.LinkClicked += LinkLabel2_LinkClicked;
                }
            }
        }

        private LinkLabel _LinkLabel2;
        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        private Label _Label4;
        internal virtual LinkLabel LinkLabel1
        {
            get
            {
                return _LinkLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked -= LinkLabel1_LinkClicked;
                }

                _LinkLabel1 = value;
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked += LinkLabel1_LinkClicked;
                }
            }
        }

        private LinkLabel _LinkLabel1;
        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        private Label _Label3;
        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        private Label _Label2;
        internal virtual TabPage TabPage2
        {
            get
            {
                return _TabPage2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // TabPage2's Click is wired to a handler with an empty body.
                if (_TabPage2 != null)
                {
                    _TabPage2.Click -= TabPage2_Click;
                }

                _TabPage2 = value;
                if (_TabPage2 != null)
                {
                    _TabPage2.Click += TabPage2_Click;
                }
            }
        }

        private TabPage _TabPage2;
        internal virtual Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        private Label _Label6;
        internal virtual Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        private Label _Label5;
        internal virtual Label Label7
        {
            get
            {
                return _Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        private Label _Label7;
        internal virtual Label Label11
        {
            get
            {
                return _Label11;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label11 = value;
            }
        }

        private Label _Label11;
        internal virtual Label Label10
        {
            get
            {
                return _Label10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label10 = value;
            }
        }

        private Label _Label10;
        internal virtual Label Label9
        {
            get
            {
                return _Label9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        private Label _Label9;
        internal virtual Label Label8
        {
            get
            {
                return _Label8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        private Label _Label8;
        internal virtual Label Label12
        {
            get
            {
                return _Label12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label12 = value;
            }
        }

        private Label _Label12;
        /// <summary>
        /// Button1 starts the installer download, and checkupdates enables it only when the fetched
        /// version differs from the running one.
        /// </summary>
        internal virtual Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button1 != null)
                {
                    _Button1.Click -= Button1_Click;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += Button1_Click;
                }
            }
        }

        private Button _Button1;
        public settings()
        {
            // Subscribing before InitializeComponent is fine, because Load is raised only when the
            // form is first shown, after every control exists.
            Load += settings_Load;
            InitializeComponent();
        }

        /// <summary>
        /// Runs synchronously on the UI thread, so the window does not respond until the request
        /// finishes or fails. The outer try swallows anything that escapes the inner catch,
        /// including failures inside its own error handling.
        /// </summary>
        public void checkupdates()
        {
            try
            {
                Label6.Text = Application.ProductVersion;
                try
                {
                    // The UPDATE_URL environment variable overrides the default address, and the
                    // ?? falls back only when that variable is not set.
                    var request = WebRequest.Create(Environment.GetEnvironmentVariable("UPDATE_URL") ?? "https://updates.example/soundboard/version");
                    // A connection failure or an HTTP error status makes GetResponse throw a
                    // WebException, which sends control to the inner catch.
                    var response = request.GetResponse();
                    var reader = new StreamReader(response.GetResponseStream());
                    // The whole response body is treated as the version string, with no parsing
                    // beyond the Trim calls below.
                    string latest_version = reader.ReadToEnd();
                    string current_version = Application.ProductVersion;
                    Label10.Text = current_version;
                    // The latest version is shown untrimmed, exactly as downloaded.
                    Label11.Text = latest_version;
                    // The downloaded text is trimmed first, so trailing whitespace or a newline in
                    // it does not stop a match.
                    if (latest_version.Trim() == current_version)
                    {
                        Label12.Text = "No updates ready.";
                        Button1.Enabled = false;
                    }
                    else
                    {
                        Label12.Text = "Update ready!";
                        Button1.Enabled = true;
                    }

                    if (Version.TryParse(latest_version.Trim(), out Version latest) && new Version(current_version) > latest)
                    {
                        Button1.Enabled = false;
                        Label12.Text = "Error: Higher Version Number";
                    }
                }
                catch (Exception ex)
                {
                    // SetProjectError and ClearProjectError keep the Visual Basic Err object in
                    // step with the exception, as Visual Basic's own On Error handling does.
                    ProjectData.SetProjectError(ex);
                    // Any failure in the request or the comparison disables the download button,
                    // puts "Error" in the About tab's version labels (Label5 and Label6), tells
                    // the user, and closes the window.
                    Button1.Enabled = false;
                    Label6.Text = "Error";
                    Label5.Text = "Error";
                    Interaction.MsgBox("Error connecting to Github. Try again later.", MsgBoxStyle.OkOnly);
                    Close();
                    ProjectData.ClearProjectError();
                }
            }
            catch (Exception ex)
            {
                // Errors reaching the outer catch are recorded and cleared with no message and no
                // change to the UI.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PictureBox3_Click(object sender, EventArgs e)
        {
            // Minimizing needs no image change, because only the maximize button's image tracks
            // WindowState.
            WindowState = FormWindowState.Minimized;
        }

        private void PictureBox2_Click(object sender, EventArgs e)
        {
            // Before maximizing, MaximumSize is capped at the working area of the screen holding
            // the form, so the borderless window stops at that area instead of filling the whole
            // monitor. The cap stays in place after restoring.
            if (WindowState == FormWindowState.Normal)
            {
                MaximumSize = Screen.FromRectangle(Bounds).WorkingArea.Size;
                WindowState = FormWindowState.Maximized;
                PictureBox2.Image = My.Resources.Resources.state_toggle;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                PictureBox2.Image = My.Resources.Resources.state_mamim;
            }
        }

        /// <summary>
        /// This holds the negated grab point relative to the form's top-left, as set by
        /// Label1_MouseDown. Adding it to the screen cursor gives the form's new Location.
        /// </summary>
        private Point mouse_move;
        /// <summary>
        /// Repositioning once more on left-button release makes the final location match the
        /// cursor's position at release.
        /// </summary>
        private void Panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var temp = Control.MousePosition;
                temp.Offset(mouse_move.X, mouse_move.Y);
                Location = temp;
            }
        }

        private void Panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // The form moves only while the left button is held, so plain hovering over the strip
            // does nothing.
            if (e.Button == MouseButtons.Left)
            {
                var temp = Control.MousePosition;
                temp.Offset(mouse_move.X, mouse_move.Y);
                Location = temp;
            }
        }

        /// <summary>
        /// This repeats PictureBox2_Click's maximize/restore toggle, and Label1_MouseDoubleClick
        /// repeats it too, so any change to the toggle must be made in all three places.
        /// </summary>
        private void Panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                MaximumSize = Screen.FromRectangle(Bounds).WorkingArea.Size;
                WindowState = FormWindowState.Maximized;
                PictureBox2.Image = My.Resources.Resources.state_toggle;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                PictureBox2.Image = My.Resources.Resources.state_mamim;
            }
        }

        /// <summary>
        /// Serves both Panel1 and Label1. For Panel1, whose Left and Top are both 0, a press at
        /// (50, 10) stores (-50, -10).
        /// </summary>
        private void Label1_MouseDown(object sender, MouseEventArgs e)
        {
            // This stores the negated press point on the form (Panel1 sits at the form's origin,
            // Label1 inside it), so adding it to the screen cursor position keeps the grab point
            // fixed while dragging. For example, a press at (50, 10) on Label1 at (13, 4) gives
            // (-63, -14), and a cursor at (400, 300) moves the form to (337, 286).
            var pressed = (Control)sender;
            mouse_move = new Point(-e.X - pressed.Left, -e.Y - pressed.Top);
        }

        /// <summary>
        /// This does the same as Panel1_MouseUp, but for drags that start on the title label.
        /// </summary>
        private void Label1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var temp = Control.MousePosition;
                temp.Offset(mouse_move.X, mouse_move.Y);
                Location = temp;
            }
        }

        /// <summary>
        /// This is the label's counterpart of Panel1_MouseMove, using the offset stored by the
        /// shared MouseDown handler.
        /// </summary>
        private void Label1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var temp = Control.MousePosition;
                temp.Offset(mouse_move.X, mouse_move.Y);
                Location = temp;
            }
        }

        /// <summary>
        /// This is the third copy of the maximize/restore toggle, reached by double-clicking the
        /// title text.
        /// </summary>
        private void Label1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                MaximumSize = Screen.FromRectangle(Bounds).WorkingArea.Size;
                WindowState = FormWindowState.Maximized;
                PictureBox2.Image = My.Resources.Resources.state_toggle;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                PictureBox2.Image = My.Resources.Resources.state_mamim;
            }
        }

        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the address to the system so it opens in the default handler for
            // links.
            Process.Start("https://channels.example/developer");
        }

        private void LinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://channels.example/voice");
        }

        private void settings_Load(object sender, EventArgs e)
        {
            // The version label is set here before the network call, and checkupdates sets it
            // again. If the request fails, the catch replaces it with "Error".
            Label6.Text = Application.ProductVersion;
            checkupdates();
        }

        private void TabPage2_Click(object sender, EventArgs e)
        {
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // The installer address is fixed here and does not follow UPDATE_URL, so changing that
            // variable changes only where the version is read from.
            Process.Start("https://updates.example/soundboard/setup.exe");
        }
    }
}
