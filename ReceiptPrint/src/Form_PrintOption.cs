/*
 * Lets the user edit a PrintOption in a modal dialog. setPrintOption binds each combo box to a
 * fixed list of integer key and display text pairs and selects the option's current values.
 * getPrintOption reads the selected keys and the paper feed number back into a new PrintOption.
 * setPrintOption has to run before getPrintOption, because until then the combo boxes have no data
 * source and their SelectedValue is null. Both methods catch any exception, print it to the
 * console and return normally, so a failure leaves the remaining fields or controls untouched
 * instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.quadetix.sdk.poslayout;

namespace ReceiptPrint
{
	/// <summary>
	/// OK and Cancel close the dialog with DialogResult.OK or DialogResult.Cancel, and AcceptButton
	/// and CancelButton map Enter and Esc to them, so a caller can tell from ShowDialog whether to
	/// read the edited values.
	/// </summary>
	public class Form_PrintOption : Form
	{
		/// <summary>
		/// Container released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBox_LogoEnd;
		private System.Windows.Forms.Label label_LogoEnd;
		private System.Windows.Forms.ComboBox comboBox_LogoStart;
		private System.Windows.Forms.Label label_LogoStart;
		private System.Windows.Forms.ComboBox comboBox_BuzzerEnd;
		private System.Windows.Forms.Label label_BuzzerEnd;
		private System.Windows.Forms.ComboBox comboBox_BuzzerStart;
		private System.Windows.Forms.Label label_BuzzerStart;
		private System.Windows.Forms.ComboBox comboBox_PulseWidth2;
		private System.Windows.Forms.Label label_PulseWidth2;
		private System.Windows.Forms.ComboBox comboBox_PulseWidth1;
		private System.Windows.Forms.Label label_PulseWidth1;
		private System.Windows.Forms.ComboBox comboBox_DrawerOpen2;
		private System.Windows.Forms.Label label_DrawerOpen2;
		private System.Windows.Forms.ComboBox comboBox_DrawerOpen1;
		private System.Windows.Forms.Label label_DrawerOpen1;
		private System.Windows.Forms.Label label_PaperFeed;
		private System.Windows.Forms.ComboBox comboBox_CutterMode;
		private System.Windows.Forms.Label label_CutterMode;
		private System.Windows.Forms.ComboBox comboBox_PaperMedia;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBox_ColorMode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox_Halftone;
		private System.Windows.Forms.Label label_Halftone;
		private System.Windows.Forms.ComboBox comboBox_MapMode;
		private System.Windows.Forms.Label label_MapMode;
		private System.Windows.Forms.NumericUpDown numericUpDown_PaperFeed;
		
		/// <summary>
		/// Each list pairs the integer stored in PrintOption (Key) with the text shown in its combo
		/// box (Value). For example, picking "1/100 mm" stores 4 in MapMode.
		/// </summary>
		private List<KeyValuePair<int, string>> MapModeList = new List<KeyValuePair<int,string>>(){new KeyValuePair<int,string>(4,"1/100 mm"), new KeyValuePair<int,string>(3,"1/1000 inch")};
		private List<KeyValuePair<int, string>> HalftoneList = new List<KeyValuePair<int,string>>(){new KeyValuePair<int,string>(0,"Threshold"), new KeyValuePair<int,string>(1,"Dither")};
		private List<KeyValuePair<int, string>> ColorModeList = new List<KeyValuePair<int,string>>(){new KeyValuePair<int,string>(0,"Monochrome"), new KeyValuePair<int,string>(1,"Grayscale")};
		private List<KeyValuePair<int, string>> PaperMediaList = new List<KeyValuePair<int,string>>(){new KeyValuePair<int,string>(0,"Normal"), new KeyValuePair<int,string>(1,"Label/BM")};
		private List<KeyValuePair<int, string>> CutterModeList = new List<KeyValuePair<int,string>>(){new KeyValuePair<int,string>(0,"No Cut"), new KeyValuePair<int,string>(1,"Partial Cut"), new KeyValuePair<int,string>(2,"Full Cut")};
		private List<KeyValuePair<int, string>> PaperFeedList = new List<KeyValuePair<int,string>>();
		private List<KeyValuePair<int, string>> DrawerOpenList = new List<KeyValuePair<int,string>>(){new KeyValuePair<int,string>(0,"Never"), new KeyValuePair<int,string>(1,"Print Start"), new KeyValuePair<int,string>(2,"Print End")};
		/// <summary>
		/// Keys 1 to 8 are shown as 100 to 800 ms in steps of 100, so key 3 appears as "300 [ms]".
		/// </summary>
		private List<KeyValuePair<int, string>> PulseWidthList = new List<KeyValuePair<int,string>>(){new KeyValuePair<int,string>(1,"100 [ms]"), new KeyValuePair<int,string>(2,"200 [ms]"), new KeyValuePair<int,string>(3,"300 [ms]"), new KeyValuePair<int,string>(4,"400 [ms]"), 
																								  	 new KeyValuePair<int,string>(5,"500 [ms]"), new KeyValuePair<int,string>(6,"600 [ms]"), new KeyValuePair<int,string>(7,"700 [ms]"), new KeyValuePair<int,string>(8,"800 [ms]")};
		/// <summary>
		/// Keys 0 to 9 match the count shown in their text.
		/// </summary>
		private List<KeyValuePair<int, string>> BuzzerList = new List<KeyValuePair<int,string>>(){new KeyValuePair<int,string>(0,"0 [times]"), new KeyValuePair<int,string>(1,"1 [times]"), new KeyValuePair<int,string>(2,"2 [times]"), new KeyValuePair<int,string>(3,"3 [times]"), new KeyValuePair<int,string>(4,"4 [times]"),
																								  new KeyValuePair<int,string>(5,"5 [times]"), new KeyValuePair<int,string>(6,"6 [times]"), new KeyValuePair<int,string>(7,"7 [times]"), new KeyValuePair<int,string>(8,"8 [times]"), new KeyValuePair<int,string>(9,"9 [times]")};
		/// <summary>
		/// Key 0 is shown as "None", and keys 1 to 20 appear as two-digit numbers, so key 5 is
		/// "#05".
		/// </summary>
		private List<KeyValuePair<int, string>> LogoList = new List<KeyValuePair<int,string>>(){new KeyValuePair<int,string>(0,"None"), new KeyValuePair<int,string>(1,"#01"), new KeyValuePair<int,string>(2,"#02"), new KeyValuePair<int,string>(3,"#03"), new KeyValuePair<int,string>(4,"#04"), 
																								  new KeyValuePair<int,string>(5,"#05"), new KeyValuePair<int,string>(6,"#06"), new KeyValuePair<int,string>(7,"#07"), new KeyValuePair<int,string>(8,"#08"), new KeyValuePair<int,string>(9,"#09"), new KeyValuePair<int,string>(10,"#10"),
																								  new KeyValuePair<int,string>(11,"#11"), new KeyValuePair<int,string>(12,"#12"), new KeyValuePair<int,string>(13,"#13"), new KeyValuePair<int,string>(14,"#14"), new KeyValuePair<int,string>(15,"#15"), 
																								  new KeyValuePair<int,string>(16,"#16"), new KeyValuePair<int,string>(17,"#17"), new KeyValuePair<int,string>(18,"#18"), new KeyValuePair<int,string>(19,"#19"), new KeyValuePair<int,string>(20,"#20")};
		
		/// <summary>
		/// Only builds the controls; the lists are not bound until setPrintOption runs.
		/// </summary>
		public Form_PrintOption()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Starts from a fresh PrintOption and overwrites its fields one by one. Unboxing a null
		/// SelectedValue throws, which happens for a combo box not yet bound by setPrintOption. The
		/// catch then ends the copying, so that field and every later field keep whatever a new
		/// PrintOption starts with.
		/// </summary>
		public  PrintOption getPrintOption()
		{
			PrintOption option = new PrintOption();
			
			try
			{
				option.MapMode = (int)this.comboBox_MapMode.SelectedValue;
				option.Halftone = (int)this.comboBox_Halftone.SelectedValue;
				option.ColorMode = (int)this.comboBox_ColorMode.SelectedValue;
				option.PaperMedia = (int)this.comboBox_PaperMedia.SelectedValue;
				option.CutterMode = (int)this.comboBox_CutterMode.SelectedValue;
				// NumericUpDown.Value is a decimal. The cast drops any fraction, and the control
				// only allows 0 to 10000.
				option.PaperFeed = (int)this.numericUpDown_PaperFeed.Value;
				option.DrawerOpen1 = (int)this.comboBox_DrawerOpen1.SelectedValue;
				option.DrawerOpen2 = (int)this.comboBox_DrawerOpen2.SelectedValue;
				option.PulseWidth1 = (int)this.comboBox_PulseWidth1.SelectedValue;
				option.PulseWidth2 = (int)this.comboBox_PulseWidth2.SelectedValue;
				option.BuzzerStart = (int)this.comboBox_BuzzerStart.SelectedValue;
				option.BuzzerEnd = (int)this.comboBox_BuzzerEnd.SelectedValue;
				option.LogoStart = (int)this.comboBox_LogoStart.SelectedValue;
				option.LogoEnd = (int)this.comboBox_LogoEnd.SelectedValue;
			}
			catch(Exception e)
			{
				// The exception is only written to the console; the partly filled option is still
				// returned below.
				System.Console.WriteLine(e);
			}
			
			return option;
		}
		
		/// <summary>
		/// A null option is replaced by a new PrintOption, so the controls then show its initial
		/// values.
		/// </summary>
		public  void setPrintOption(PrintOption option)
		{
			if( null == option ) 
			{option = new PrintOption();}
			
			try
			{
				// DataSource and ValueMember must be set before SelectedValue. Setting
				// SelectedValue while ValueMember is empty throws, and the key can only be found
				// once the list is bound.
				this.comboBox_MapMode.DataSource = new BindingSource(MapModeList, null);
				this.comboBox_MapMode.DisplayMember = "value";
				this.comboBox_MapMode.ValueMember = "key";
				this.comboBox_MapMode.SelectedValue = option.MapMode;
				
				this.comboBox_Halftone.DataSource = new BindingSource(HalftoneList, null);
				this.comboBox_Halftone.DisplayMember = "value";
				this.comboBox_Halftone.ValueMember = "key";
				this.comboBox_Halftone.SelectedValue = option.Halftone;
				
				this.comboBox_ColorMode.DataSource = new BindingSource(ColorModeList, null);
				this.comboBox_ColorMode.DisplayMember = "value";
				this.comboBox_ColorMode.ValueMember = "key";
				this.comboBox_ColorMode.SelectedValue = option.ColorMode;
				
				this.comboBox_PaperMedia.DataSource = new BindingSource(PaperMediaList, null);
				this.comboBox_PaperMedia.DisplayMember = "value";
				this.comboBox_PaperMedia.ValueMember = "key";
				this.comboBox_PaperMedia.SelectedValue = option.PaperMedia;
				
				this.comboBox_CutterMode.DataSource = new BindingSource(CutterModeList, null);
				this.comboBox_CutterMode.DisplayMember = "value";
				this.comboBox_CutterMode.ValueMember = "key";
				this.comboBox_CutterMode.SelectedValue = option.CutterMode;
				
				// A value outside 0 to 10000 throws ArgumentOutOfRangeException. The catch then
				// skips every drawer, pulse, buzzer and logo box below, and they stay unbound.
				this.numericUpDown_PaperFeed.Value = option.PaperFeed;
				
				// DrawerOpenList is shared with comboBox_DrawerOpen2. Giving each box its own
				// BindingSource gives each its own current position, so a choice in one box does
				// not move the other.
				this.comboBox_DrawerOpen1.DataSource = new BindingSource(DrawerOpenList, null);
				this.comboBox_DrawerOpen1.DisplayMember = "value";
				this.comboBox_DrawerOpen1.ValueMember = "key";
				this.comboBox_DrawerOpen1.SelectedValue = option.DrawerOpen1;
				
				this.comboBox_DrawerOpen2.DataSource = new BindingSource(DrawerOpenList, null);
				this.comboBox_DrawerOpen2.DisplayMember = "value";
				this.comboBox_DrawerOpen2.ValueMember = "key";
				this.comboBox_DrawerOpen2.SelectedValue = option.DrawerOpen2;
				
				// PulseWidthList is also shared, with comboBox_PulseWidth2, and gets a separate
				// BindingSource for the same reason.
				this.comboBox_PulseWidth1.DataSource = new BindingSource(PulseWidthList, null);
				this.comboBox_PulseWidth1.DisplayMember = "value";
				this.comboBox_PulseWidth1.ValueMember = "key";
				this.comboBox_PulseWidth1.SelectedValue = option.PulseWidth1;
				
				this.comboBox_PulseWidth2.DataSource = new BindingSource(PulseWidthList, null);
				this.comboBox_PulseWidth2.DisplayMember = "value";
				this.comboBox_PulseWidth2.ValueMember = "key";
				this.comboBox_PulseWidth2.SelectedValue = option.PulseWidth2;
				
				// BuzzerList is shared by the start and end boxes, each through its own
				// BindingSource.
				this.comboBox_BuzzerStart.DataSource = new BindingSource(BuzzerList, null);
				this.comboBox_BuzzerStart.DisplayMember = "value";
				this.comboBox_BuzzerStart.ValueMember = "key";
				this.comboBox_BuzzerStart.SelectedValue = option.BuzzerStart;
				
				this.comboBox_BuzzerEnd.DataSource = new BindingSource(BuzzerList, null);
				this.comboBox_BuzzerEnd.DisplayMember = "value";
				this.comboBox_BuzzerEnd.ValueMember = "key";
				this.comboBox_BuzzerEnd.SelectedValue = option.BuzzerEnd;
				
				// LogoList is shared by both logo boxes, each through its own BindingSource, so
				// start and end logos can differ.
				this.comboBox_LogoStart.DataSource = new BindingSource(LogoList, null);
				this.comboBox_LogoStart.DisplayMember = "value";
				this.comboBox_LogoStart.ValueMember = "key";
				this.comboBox_LogoStart.SelectedValue = option.LogoStart;
				
				this.comboBox_LogoEnd.DataSource = new BindingSource(LogoList, null);
				this.comboBox_LogoEnd.DisplayMember = "value";
				this.comboBox_LogoEnd.ValueMember = "key";
				this.comboBox_LogoEnd.SelectedValue = option.LogoEnd;
			}
			catch(Exception e)
			{
				// Boxes bound before the failure keep their new list and selection; the rest keep
				// whatever they had before.
				System.Console.WriteLine(e);
			}
		}
		
		/// <summary>
		/// On explicit disposal this releases the components container first, then lets Form
		/// release its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Creates every control, places each label to the left of its input inside groupBox1, and
		/// sets the paper feed maximum of 10000. It also sets the fixed dialog border, centring on
		/// the parent and the tab order. SuspendLayout and BeginInit hold off layout and
		/// initialization checks until all properties are set. ResumeLayout and EndInit at the end
		/// apply them.
		/// </summary>
		private void InitializeComponent()
		{
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numericUpDown_PaperFeed = new System.Windows.Forms.NumericUpDown();
			this.comboBox_LogoEnd = new System.Windows.Forms.ComboBox();
			this.label_LogoEnd = new System.Windows.Forms.Label();
			this.comboBox_LogoStart = new System.Windows.Forms.ComboBox();
			this.label_LogoStart = new System.Windows.Forms.Label();
			this.comboBox_BuzzerEnd = new System.Windows.Forms.ComboBox();
			this.label_BuzzerEnd = new System.Windows.Forms.Label();
			this.comboBox_BuzzerStart = new System.Windows.Forms.ComboBox();
			this.label_BuzzerStart = new System.Windows.Forms.Label();
			this.comboBox_PulseWidth2 = new System.Windows.Forms.ComboBox();
			this.label_PulseWidth2 = new System.Windows.Forms.Label();
			this.comboBox_PulseWidth1 = new System.Windows.Forms.ComboBox();
			this.label_PulseWidth1 = new System.Windows.Forms.Label();
			this.comboBox_DrawerOpen2 = new System.Windows.Forms.ComboBox();
			this.label_DrawerOpen2 = new System.Windows.Forms.Label();
			this.comboBox_DrawerOpen1 = new System.Windows.Forms.ComboBox();
			this.label_DrawerOpen1 = new System.Windows.Forms.Label();
			this.label_PaperFeed = new System.Windows.Forms.Label();
			this.comboBox_CutterMode = new System.Windows.Forms.ComboBox();
			this.label_CutterMode = new System.Windows.Forms.Label();
			this.comboBox_PaperMedia = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox_ColorMode = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox_Halftone = new System.Windows.Forms.ComboBox();
			this.label_Halftone = new System.Windows.Forms.Label();
			this.comboBox_MapMode = new System.Windows.Forms.ComboBox();
			this.label_MapMode = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PaperFeed)).BeginInit();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(216, 548);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(80, 32);
			this.OK.TabIndex = 0;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			// 
			// Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(302, 548);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(80, 32);
			this.Cancel.TabIndex = 1;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.numericUpDown_PaperFeed);
			this.groupBox1.Controls.Add(this.comboBox_LogoEnd);
			this.groupBox1.Controls.Add(this.label_LogoEnd);
			this.groupBox1.Controls.Add(this.comboBox_LogoStart);
			this.groupBox1.Controls.Add(this.label_LogoStart);
			this.groupBox1.Controls.Add(this.comboBox_BuzzerEnd);
			this.groupBox1.Controls.Add(this.label_BuzzerEnd);
			this.groupBox1.Controls.Add(this.comboBox_BuzzerStart);
			this.groupBox1.Controls.Add(this.label_BuzzerStart);
			this.groupBox1.Controls.Add(this.comboBox_PulseWidth2);
			this.groupBox1.Controls.Add(this.label_PulseWidth2);
			this.groupBox1.Controls.Add(this.comboBox_PulseWidth1);
			this.groupBox1.Controls.Add(this.label_PulseWidth1);
			this.groupBox1.Controls.Add(this.comboBox_DrawerOpen2);
			this.groupBox1.Controls.Add(this.label_DrawerOpen2);
			this.groupBox1.Controls.Add(this.comboBox_DrawerOpen1);
			this.groupBox1.Controls.Add(this.label_DrawerOpen1);
			this.groupBox1.Controls.Add(this.label_PaperFeed);
			this.groupBox1.Controls.Add(this.comboBox_CutterMode);
			this.groupBox1.Controls.Add(this.label_CutterMode);
			this.groupBox1.Controls.Add(this.comboBox_PaperMedia);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.comboBox_ColorMode);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.comboBox_Halftone);
			this.groupBox1.Controls.Add(this.label_Halftone);
			this.groupBox1.Controls.Add(this.comboBox_MapMode);
			this.groupBox1.Controls.Add(this.label_MapMode);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.groupBox1.Size = new System.Drawing.Size(370, 530);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// numericUpDown_PaperFeed
			// 
			this.numericUpDown_PaperFeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_PaperFeed.Location = new System.Drawing.Point(201, 197);
			this.numericUpDown_PaperFeed.Margin = new System.Windows.Forms.Padding(6);
			this.numericUpDown_PaperFeed.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDown_PaperFeed.Name = "numericUpDown_PaperFeed";
			this.numericUpDown_PaperFeed.Size = new System.Drawing.Size(160, 23);
			this.numericUpDown_PaperFeed.TabIndex = 32;
			// 
			// comboBox_LogoEnd
			// 
			this.comboBox_LogoEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_LogoEnd.FormattingEnabled = true;
			this.comboBox_LogoEnd.Location = new System.Drawing.Point(201, 477);
			this.comboBox_LogoEnd.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_LogoEnd.Name = "comboBox_LogoEnd";
			this.comboBox_LogoEnd.Size = new System.Drawing.Size(160, 23);
			this.comboBox_LogoEnd.TabIndex = 31;
			// 
			// label_LogoEnd
			// 
			this.label_LogoEnd.Location = new System.Drawing.Point(6, 477);
			this.label_LogoEnd.Name = "label_LogoEnd";
			this.label_LogoEnd.Size = new System.Drawing.Size(190, 23);
			this.label_LogoEnd.TabIndex = 30;
			this.label_LogoEnd.Text = "Logo at End:";
			this.label_LogoEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_LogoStart
			// 
			this.comboBox_LogoStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_LogoStart.FormattingEnabled = true;
			this.comboBox_LogoStart.Location = new System.Drawing.Point(201, 442);
			this.comboBox_LogoStart.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_LogoStart.Name = "comboBox_LogoStart";
			this.comboBox_LogoStart.Size = new System.Drawing.Size(160, 23);
			this.comboBox_LogoStart.TabIndex = 29;
			// 
			// label_LogoStart
			// 
			this.label_LogoStart.Location = new System.Drawing.Point(6, 442);
			this.label_LogoStart.Name = "label_LogoStart";
			this.label_LogoStart.Size = new System.Drawing.Size(190, 23);
			this.label_LogoStart.TabIndex = 28;
			this.label_LogoStart.Text = "Logo at Start:";
			this.label_LogoStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_BuzzerEnd
			// 
			this.comboBox_BuzzerEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_BuzzerEnd.FormattingEnabled = true;
			this.comboBox_BuzzerEnd.Location = new System.Drawing.Point(201, 407);
			this.comboBox_BuzzerEnd.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_BuzzerEnd.Name = "comboBox_BuzzerEnd";
			this.comboBox_BuzzerEnd.Size = new System.Drawing.Size(160, 23);
			this.comboBox_BuzzerEnd.TabIndex = 27;
			// 
			// label_BuzzerEnd
			// 
			this.label_BuzzerEnd.Location = new System.Drawing.Point(6, 407);
			this.label_BuzzerEnd.Name = "label_BuzzerEnd";
			this.label_BuzzerEnd.Size = new System.Drawing.Size(190, 23);
			this.label_BuzzerEnd.TabIndex = 26;
			this.label_BuzzerEnd.Text = "Buzzer at End:";
			this.label_BuzzerEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_BuzzerStart
			// 
			this.comboBox_BuzzerStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_BuzzerStart.FormattingEnabled = true;
			this.comboBox_BuzzerStart.Location = new System.Drawing.Point(201, 372);
			this.comboBox_BuzzerStart.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_BuzzerStart.Name = "comboBox_BuzzerStart";
			this.comboBox_BuzzerStart.Size = new System.Drawing.Size(160, 23);
			this.comboBox_BuzzerStart.TabIndex = 25;
			// 
			// label_BuzzerStart
			// 
			this.label_BuzzerStart.Location = new System.Drawing.Point(6, 372);
			this.label_BuzzerStart.Name = "label_BuzzerStart";
			this.label_BuzzerStart.Size = new System.Drawing.Size(190, 23);
			this.label_BuzzerStart.TabIndex = 24;
			this.label_BuzzerStart.Text = "Buzzer at Start:";
			this.label_BuzzerStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_PulseWidth2
			// 
			this.comboBox_PulseWidth2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_PulseWidth2.FormattingEnabled = true;
			this.comboBox_PulseWidth2.Location = new System.Drawing.Point(201, 337);
			this.comboBox_PulseWidth2.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_PulseWidth2.Name = "comboBox_PulseWidth2";
			this.comboBox_PulseWidth2.Size = new System.Drawing.Size(160, 23);
			this.comboBox_PulseWidth2.TabIndex = 23;
			// 
			// label_PulseWidth2
			// 
			this.label_PulseWidth2.Location = new System.Drawing.Point(6, 337);
			this.label_PulseWidth2.Name = "label_PulseWidth2";
			this.label_PulseWidth2.Size = new System.Drawing.Size(190, 23);
			this.label_PulseWidth2.TabIndex = 22;
			this.label_PulseWidth2.Text = "Drawer #2 Pulse width:";
			this.label_PulseWidth2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_PulseWidth1
			// 
			this.comboBox_PulseWidth1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_PulseWidth1.FormattingEnabled = true;
			this.comboBox_PulseWidth1.Location = new System.Drawing.Point(201, 302);
			this.comboBox_PulseWidth1.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_PulseWidth1.Name = "comboBox_PulseWidth1";
			this.comboBox_PulseWidth1.Size = new System.Drawing.Size(160, 23);
			this.comboBox_PulseWidth1.TabIndex = 21;
			// 
			// label_PulseWidth1
			// 
			this.label_PulseWidth1.Location = new System.Drawing.Point(6, 302);
			this.label_PulseWidth1.Name = "label_PulseWidth1";
			this.label_PulseWidth1.Size = new System.Drawing.Size(190, 23);
			this.label_PulseWidth1.TabIndex = 20;
			this.label_PulseWidth1.Text = "Drawer #1 Pulse width:";
			this.label_PulseWidth1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_DrawerOpen2
			// 
			this.comboBox_DrawerOpen2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_DrawerOpen2.FormattingEnabled = true;
			this.comboBox_DrawerOpen2.Location = new System.Drawing.Point(201, 267);
			this.comboBox_DrawerOpen2.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_DrawerOpen2.Name = "comboBox_DrawerOpen2";
			this.comboBox_DrawerOpen2.Size = new System.Drawing.Size(160, 23);
			this.comboBox_DrawerOpen2.TabIndex = 19;
			// 
			// label_DrawerOpen2
			// 
			this.label_DrawerOpen2.Location = new System.Drawing.Point(6, 267);
			this.label_DrawerOpen2.Name = "label_DrawerOpen2";
			this.label_DrawerOpen2.Size = new System.Drawing.Size(190, 23);
			this.label_DrawerOpen2.TabIndex = 18;
			this.label_DrawerOpen2.Text = "Drawer #2 Open at:";
			this.label_DrawerOpen2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_DrawerOpen1
			// 
			this.comboBox_DrawerOpen1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_DrawerOpen1.FormattingEnabled = true;
			this.comboBox_DrawerOpen1.Location = new System.Drawing.Point(201, 232);
			this.comboBox_DrawerOpen1.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_DrawerOpen1.Name = "comboBox_DrawerOpen1";
			this.comboBox_DrawerOpen1.Size = new System.Drawing.Size(160, 23);
			this.comboBox_DrawerOpen1.TabIndex = 17;
			// 
			// label_DrawerOpen1
			// 
			this.label_DrawerOpen1.Location = new System.Drawing.Point(6, 232);
			this.label_DrawerOpen1.Name = "label_DrawerOpen1";
			this.label_DrawerOpen1.Size = new System.Drawing.Size(190, 23);
			this.label_DrawerOpen1.TabIndex = 16;
			this.label_DrawerOpen1.Text = "Drawer #1 Open at:";
			this.label_DrawerOpen1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_PaperFeed
			// 
			this.label_PaperFeed.Location = new System.Drawing.Point(6, 197);
			this.label_PaperFeed.Name = "label_PaperFeed";
			this.label_PaperFeed.Size = new System.Drawing.Size(190, 23);
			this.label_PaperFeed.TabIndex = 14;
			this.label_PaperFeed.Text = "Paper feed:";
			this.label_PaperFeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_CutterMode
			// 
			this.comboBox_CutterMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_CutterMode.FormattingEnabled = true;
			this.comboBox_CutterMode.Location = new System.Drawing.Point(201, 162);
			this.comboBox_CutterMode.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_CutterMode.Name = "comboBox_CutterMode";
			this.comboBox_CutterMode.Size = new System.Drawing.Size(160, 23);
			this.comboBox_CutterMode.TabIndex = 13;
			// 
			// label_CutterMode
			// 
			this.label_CutterMode.Location = new System.Drawing.Point(6, 162);
			this.label_CutterMode.Name = "label_CutterMode";
			this.label_CutterMode.Size = new System.Drawing.Size(190, 23);
			this.label_CutterMode.TabIndex = 12;
			this.label_CutterMode.Text = "Cutter mode:";
			this.label_CutterMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_PaperMedia
			// 
			this.comboBox_PaperMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_PaperMedia.FormattingEnabled = true;
			this.comboBox_PaperMedia.Location = new System.Drawing.Point(201, 127);
			this.comboBox_PaperMedia.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_PaperMedia.Name = "comboBox_PaperMedia";
			this.comboBox_PaperMedia.Size = new System.Drawing.Size(160, 23);
			this.comboBox_PaperMedia.TabIndex = 11;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 127);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(190, 23);
			this.label4.TabIndex = 10;
			this.label4.Text = "Paper media:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_ColorMode
			// 
			this.comboBox_ColorMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_ColorMode.FormattingEnabled = true;
			this.comboBox_ColorMode.Location = new System.Drawing.Point(201, 92);
			this.comboBox_ColorMode.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_ColorMode.Name = "comboBox_ColorMode";
			this.comboBox_ColorMode.Size = new System.Drawing.Size(160, 23);
			this.comboBox_ColorMode.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 92);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(190, 23);
			this.label3.TabIndex = 8;
			this.label3.Text = "Color mode:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_Halftone
			// 
			this.comboBox_Halftone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_Halftone.FormattingEnabled = true;
			this.comboBox_Halftone.Location = new System.Drawing.Point(201, 63);
			this.comboBox_Halftone.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_Halftone.Name = "comboBox_Halftone";
			this.comboBox_Halftone.Size = new System.Drawing.Size(160, 23);
			this.comboBox_Halftone.TabIndex = 7;
			// 
			// label_Halftone
			// 
			this.label_Halftone.Location = new System.Drawing.Point(6, 63);
			this.label_Halftone.Name = "label_Halftone";
			this.label_Halftone.Size = new System.Drawing.Size(190, 23);
			this.label_Halftone.TabIndex = 6;
			this.label_Halftone.Text = "Halftone:";
			this.label_Halftone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_MapMode
			// 
			this.comboBox_MapMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_MapMode.FormattingEnabled = true;
			this.comboBox_MapMode.Location = new System.Drawing.Point(201, 28);
			this.comboBox_MapMode.Margin = new System.Windows.Forms.Padding(6);
			this.comboBox_MapMode.Name = "comboBox_MapMode";
			this.comboBox_MapMode.Size = new System.Drawing.Size(160, 23);
			this.comboBox_MapMode.TabIndex = 5;
			// 
			// label_MapMode
			// 
			this.label_MapMode.Location = new System.Drawing.Point(6, 28);
			this.label_MapMode.Name = "label_MapMode";
			this.label_MapMode.Size = new System.Drawing.Size(190, 23);
			this.label_MapMode.TabIndex = 4;
			this.label_MapMode.Text = "Map mode:";
			this.label_MapMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Form_PrintOption
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(394, 592);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_PrintOption";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Option";
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PaperFeed)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
