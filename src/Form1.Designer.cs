namespace Live_Hotmail_Rename_Tool
{
	using System;
	using System.Runtime.CompilerServices;
	using global::Microsoft.VisualBasic.CompilerServices;

	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Form1 : global::System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if ((disposing && components is not null))
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[AccessedThroughProperty("ComboBox1")]
		private global::System.Windows.Forms.ComboBox _ComboBox1;

		//Required by the Windows Form Designer
		private global::System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.ComboBox1 = new global::System.Windows.Forms.ComboBox();
			this.ListBox1 = new global::System.Windows.Forms.ListBox();
			this.TextBox1 = new global::System.Windows.Forms.TextBox();
			this.Label1 = new global::System.Windows.Forms.Label();
			this.Label2 = new global::System.Windows.Forms.Label();
			this.TextBox2 = new global::System.Windows.Forms.TextBox();
			this.Button1 = new global::System.Windows.Forms.Button();
			this.LinkLabel1 = new global::System.Windows.Forms.LinkLabel();
			this.Label3 = new global::System.Windows.Forms.Label();
			this.ToolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			this.PictureBox1 = new global::System.Windows.Forms.PictureBox();
			this.Label4 = new global::System.Windows.Forms.Label();
			((global::System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
			this.SuspendLayout();
			//
			//ComboBox1
			//
			this.ComboBox1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox1.FormattingEnabled = true;
			this.ComboBox1.Location = new global::System.Drawing.Point(112, 12);
			this.ComboBox1.Name = "ComboBox1";
			this.ComboBox1.Size = new global::System.Drawing.Size(133, 21);
			this.ComboBox1.TabIndex = 0;
			//
			//ListBox1
			//
			this.ListBox1.Enabled = false;
			this.ListBox1.FormattingEnabled = true;
			this.ListBox1.Location = new global::System.Drawing.Point(12, 57);
			this.ListBox1.Name = "ListBox1";
			this.ListBox1.Size = new global::System.Drawing.Size(260, 95);
			this.ListBox1.TabIndex = 1;
			//
			//TextBox1
			//
			this.TextBox1.Enabled = false;
			this.TextBox1.Location = new global::System.Drawing.Point(99, 159);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new global::System.Drawing.Size(173, 20);
			this.TextBox1.TabIndex = 2;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new global::System.Drawing.Point(9, 162);
			this.Label1.Name = "Label1";
			this.Label1.Size = new global::System.Drawing.Size(84, 13);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "Name folder set:";
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new global::System.Drawing.Point(9, 188);
			this.Label2.Name = "Label2";
			this.Label2.Size = new global::System.Drawing.Size(80, 13);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "Name account:";
			//
			//TextBox2
			//
			this.TextBox2.Enabled = false;
			this.TextBox2.Location = new global::System.Drawing.Point(99, 185);
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new global::System.Drawing.Size(173, 20);
			this.TextBox2.TabIndex = 5;
			//
			//Button1
			//
			this.Button1.Enabled = false;
			this.Button1.Location = new global::System.Drawing.Point(174, 211);
			this.Button1.Name = "Button1";
			this.Button1.Size = new global::System.Drawing.Size(98, 23);
			this.Button1.TabIndex = 6;
			this.Button1.Text = "Update account";
			this.Button1.UseVisualStyleBackColor = true;
			//
			//LinkLabel1
			//
			this.LinkLabel1.AutoSize = true;
			this.LinkLabel1.Location = new global::System.Drawing.Point(9, 222);
			this.LinkLabel1.Name = "LinkLabel1";
			this.LinkLabel1.Size = new global::System.Drawing.Size(124, 13);
			this.LinkLabel1.TabIndex = 7;
			this.LinkLabel1.TabStop = true;
			this.LinkLabel1.Text = "www.mailtools.example";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new global::System.Drawing.Point(12, 15);
			this.Label3.Name = "Label3";
			this.Label3.Size = new global::System.Drawing.Size(94, 13);
			this.Label3.TabIndex = 8;
			this.Label3.Text = "Select Mail Profile:";
			//
			//ToolTip1
			//
			this.ToolTip1.AutoPopDelay = 32767;
			this.ToolTip1.InitialDelay = 500;
			this.ToolTip1.ReshowDelay = 100;
			this.ToolTip1.ToolTipIcon = global::System.Windows.Forms.ToolTipIcon.Info;
			this.ToolTip1.ToolTipTitle = "How to use this tool";
			//
			//PictureBox1
			//
			this.PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
			this.PictureBox1.Location = new global::System.Drawing.Point(251, 10);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new global::System.Drawing.Size(24, 24);
			this.PictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox1.TabIndex = 9;
			this.PictureBox1.TabStop = false;
			this.ToolTip1.SetToolTip(this.PictureBox1, resources.GetString("PictureBox1.ToolTip"));
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new global::System.Drawing.Point(12, 41);
			this.Label4.Name = "Label4";
			this.Label4.Size = new global::System.Drawing.Size(258, 13);
			this.Label4.TabIndex = 10;
			this.Label4.Text = "Outlook Connector accounts found in this mail profile:";
			//
			//Form1
			//
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(284, 244);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.LinkLabel1);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.TextBox2);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.ListBox1);
			this.Controls.Add(this.ComboBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "Live Hotmail Rename Tool";
			((global::System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual global::System.Windows.Forms.ComboBox ComboBox1
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ComboBox1;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ComboBox1_SelectedIndexChanged;
				if (_ComboBox1 is not null)
				{
					_ComboBox1.SelectedIndexChanged -= handler;
				}

				_ComboBox1 = value;
				if (_ComboBox1 is not null)
				{
					_ComboBox1.SelectedIndexChanged += handler;
				}
			}
		}

		[AccessedThroughProperty("ListBox1")]
		private global::System.Windows.Forms.ListBox _ListBox1;

		internal virtual global::System.Windows.Forms.ListBox ListBox1
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ListBox1;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ListBox1_SelectedIndexChanged;
				if (_ListBox1 is not null)
				{
					_ListBox1.SelectedIndexChanged -= handler;
				}

				_ListBox1 = value;
				if (_ListBox1 is not null)
				{
					_ListBox1.SelectedIndexChanged += handler;
				}
			}
		}

		[AccessedThroughProperty("TextBox1")]
		private global::System.Windows.Forms.TextBox _TextBox1;

		internal virtual global::System.Windows.Forms.TextBox TextBox1
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TextBox1;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = AccountDetails_Changed;
				if (_TextBox1 is not null)
				{
					_TextBox1.TextChanged -= handler;
				}

				_TextBox1 = value;
				if (_TextBox1 is not null)
				{
					_TextBox1.TextChanged += handler;
				}
			}
		}

		[AccessedThroughProperty("Label1")]
		private global::System.Windows.Forms.Label _Label1;

		internal virtual global::System.Windows.Forms.Label Label1
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Label1;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		[AccessedThroughProperty("Label2")]
		private global::System.Windows.Forms.Label _Label2;

		internal virtual global::System.Windows.Forms.Label Label2
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Label2;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		[AccessedThroughProperty("TextBox2")]
		private global::System.Windows.Forms.TextBox _TextBox2;

		internal virtual global::System.Windows.Forms.TextBox TextBox2
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _TextBox2;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = AccountDetails_Changed;
				if (_TextBox2 is not null)
				{
					_TextBox2.TextChanged -= handler;
				}

				_TextBox2 = value;
				if (_TextBox2 is not null)
				{
					_TextBox2.TextChanged += handler;
				}
			}
		}

		[AccessedThroughProperty("Button1")]
		private global::System.Windows.Forms.Button _Button1;

		internal virtual global::System.Windows.Forms.Button Button1
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Button1;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = Button1_Click;
				if (_Button1 is not null)
				{
					_Button1.Click -= handler;
				}

				_Button1 = value;
				if (_Button1 is not null)
				{
					_Button1.Click += handler;
				}
			}
		}

		[AccessedThroughProperty("LinkLabel1")]
		private global::System.Windows.Forms.LinkLabel _LinkLabel1;

		internal virtual global::System.Windows.Forms.LinkLabel LinkLabel1
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _LinkLabel1;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				global::System.Windows.Forms.LinkLabelLinkClickedEventHandler handler = LinkLabel1_LinkClicked;
				if (_LinkLabel1 is not null)
				{
					_LinkLabel1.LinkClicked -= handler;
				}

				_LinkLabel1 = value;
				if (_LinkLabel1 is not null)
				{
					_LinkLabel1.LinkClicked += handler;
				}
			}
		}

		[AccessedThroughProperty("Label3")]
		private global::System.Windows.Forms.Label _Label3;

		internal virtual global::System.Windows.Forms.Label Label3
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Label3;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}

		[AccessedThroughProperty("PictureBox1")]
		private global::System.Windows.Forms.PictureBox _PictureBox1;

		internal virtual global::System.Windows.Forms.PictureBox PictureBox1
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _PictureBox1;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler1 = PictureBox1_MouseLeave;
				EventHandler handler2 = PictureBox1_ShowTip;
				global::System.Windows.Forms.MouseEventHandler handler3 = PictureBox1_ShowTip;
				if (_PictureBox1 is not null)
				{
					_PictureBox1.MouseLeave -= handler1;
					_PictureBox1.MouseEnter -= handler2;
					_PictureBox1.MouseClick -= handler3;
				}

				_PictureBox1 = value;
				if (_PictureBox1 is not null)
				{
					_PictureBox1.MouseLeave += handler1;
					_PictureBox1.MouseEnter += handler2;
					_PictureBox1.MouseClick += handler3;
				}
			}
		}

		[AccessedThroughProperty("ToolTip1")]
		private global::System.Windows.Forms.ToolTip _ToolTip1;

		internal virtual global::System.Windows.Forms.ToolTip ToolTip1
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ToolTip1;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ToolTip1 = value;
			}
		}

		[AccessedThroughProperty("Label4")]
		private global::System.Windows.Forms.Label _Label4;

		internal virtual global::System.Windows.Forms.Label Label4
		{
			[global::System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Label4;
			}
			[global::System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label4 = value;
			}
		}
	}
}
