/*
 * Runs the flavor panel: a row of mode buttons (VV, VW, RVV, RVW), a flavor button that opens an
 * RVWSelectControl drop-down, Edit/Import/Export/Modify buttons and a BarGroupControl. updateWin
 * reads shared Global state (switchSelected, rvwSelected, sysData), restyles the mode buttons and
 * fills flavor names from sysData.data; the RVV and RVW click handlers write switchSelected and
 * then call it. Each custom button shows a pressed image on MouseDown and does its work on
 * MouseUp. Flavor names are kept in dashed form such as ABC-DEF-GH. VV and VW are passed to the
 * owner through ClickHandler with 0 or 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
  public class RVWControl : CustUserControl
  {
    /// <summary>
    /// Raised only by the VV and VW buttons, with 0 or 1 as the argument.
    /// </summary>
    public event RVWControlClickHandler ClickHandler;
    private CustomButton vvBtn;
    private CustomButton rvwBtn;
    private CustomButton rvvBtn;
    private CustomButton vwBtn;
    private Label label1;
    private CustomButton exportBtn;
    private CustomButton editBtn;
    private CustomButton importBtn;
    private CustomButton modifyBtn;
    private CustomButton flavorBtn;
    /// <summary>
    /// Drop-down list of up to three flavor names, indexed 0 to 2 like Global.rvwSelected; it
    /// starts hidden.
    /// </summary>
    private RVWSelectControl rvwSelectControl1;
    private IContainer components;
    private BarGroupControl barGroupControl1;

    protected override CreateParams CreateParams
    {
      get
      {
        var createParams = base.CreateParams;
        // 0x02000000 is the Win32 extended style WS_EX_COMPOSITED, which paints this
        // control and its children bottom-to-top in one double-buffered pass so the stacked custom
        // buttons over the bar group don't flicker.
        createParams.ExStyle |= 0x02000000;
        return createParams;
      }
    }

    /// <summary>
    /// Click handlers for the four mode buttons are attached in InitializeComponent. This
    /// constructor adds the MouseDown/MouseUp pairs that swap each button's image and run the
    /// action on release.
    /// </summary>
    public RVWControl()
    {
      InitializeComponent();
      rvwSelectControl1.Parent = this;
      rvwSelectControl1.ClickHandler += RVWSelectControlClick;
      modifyBtn.MouseDown += modifyBtn_MouseDown;
      modifyBtn.MouseUp += modifyBtn_MouseUP;
      importBtn.MouseDown += importBtn_MouseDown;
      importBtn.MouseUp += importBtn_MouseUP;
      exportBtn.MouseDown += exportBtn_MouseDown;
      exportBtn.MouseUp += exportBtn_MouseUP;
      flavorBtn.MouseDown += flavorBtn_MouseDown;
      flavorBtn.MouseUp += flavorBtn_MouseUP;
      editBtn.MouseDown += editBtn_MouseDown;
      editBtn.MouseUp += editBtn_MouseUP;
    }

    /// <summary>
    /// The argument goes straight into Visible, so passing true shows the label and the four flavor
    /// buttons, and false hides them.
    /// </summary>
    public void setBtnHidden(bool hide)
    {
      label1.Visible = hide;
      flavorBtn.Visible = hide;
      editBtn.Visible = hide;
      importBtn.Visible = hide;
      exportBtn.Visible = hide;
    }

    /// <summary>
    /// On uses white text with a black shadow, and off uses black text with a white shadow.
    /// ShowRVVBtn below follows the same scheme.
    /// </summary>
    public void ShowRVWBtn(bool mode)
    {
      if (mode)
      {
        rvwBtn.BackgroundImage = Resources.rvwBtnOn;
        rvwBtn.ForeColor = Color.White;
        rvwBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
      }
      else
      {
        rvwBtn.BackgroundImage = Resources.rvwBtnOff;
        rvwBtn.ForeColor = Color.Black;
        rvwBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
      }
    }

    public void ShowRVVBtn(bool mode)
    {
      if (mode)
      {
        rvvBtn.BackgroundImage = Resources.vwBtnOn;
        rvvBtn.ForeColor = Color.White;
        rvvBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
      }
      else
      {
        rvvBtn.BackgroundImage = Resources.vwBtnOff;
        rvvBtn.ForeColor = Color.Black;
        rvvBtn.shadowColor = Global.WHITE_SHADOW_COLOR;
      }
    }

    /// <summary>
    /// Hides the open drop-down when a click comes from outside it. It is left open when the sender
    /// is the drop-down itself or when Global.checkControl returns true for it.
    /// </summary>
    public void CloseDialog(object sender)
    {
      if (!rvwSelectControl1.Visible || sender == rvwSelectControl1 || Global.checkControl(rvwSelectControl1, sender))
        return;
      rvwSelectControl1.Visible = false;
    }

    /// <summary>
    /// Call this after Global.switchSelected, rvwSelected or sysData change. switchSelected 2
    /// highlights RVV, and 3 or more highlights RVW.
    /// </summary>
    public override void updateWin()
    {
      ShowRVVBtn(Global.switchSelected == 2);
      ShowRVWBtn(Global.switchSelected > 2);
      if (Global.sysData.valid)
      {
        // Device type 3 has only one flavor slot, so the selection is forced to slot 0 before the
        // names are read.
        if (Global.sysData.deviceType == 3)
          Global.rvwSelected = 0;
        // The flavor controls are shown only in RVW mode (switchSelected > 2).
        setBtnHidden(Global.switchSelected > 2);
        barGroupControl1.updateWin();
        barGroupControl1.Show();
        if (Global.sysData.deviceType == 3)
        {
          // The single name is read from byte offset 162, with its length taken from
          // Global.getStringArrayLen. Dashes are then added at 3 and 7, so ABCDEFGH becomes
          // ABC-DEFGH and then ABC-DEF-GH, while a 3-character name is left as is.
          var str = Encoding.UTF8.GetString(Global.sysData.data, 162,
            Global.getStringArrayLen(Global.sysData.data, 162, 8));
          if (str.Length > 3)
            str = str.Insert(3, "-");
          if (str.Length > 7)
            str = str.Insert(7, "-");
          flavorBtn.Text = str;
          // Uses the disabled combo image because the flavor button's handlers return early for
          // this device type.
          flavorBtn.BackgroundImage = Resources.flavorsComboBgDisable;
          rvwSelectControl1.setFlavor(0, str);
        }
        else
        {
          flavorBtn.BackgroundImage = Resources.flavorsComboBg;
          // Three names sit 32 bytes apart, at offsets 152, 184 and 216. Each is dashed like the
          // single name, and only the slot equal to rvwSelected sets the button text.
          for (var index = 0; index < 3; ++index)
          {
            var str = Encoding.UTF8.GetString(Global.sysData.data, 152 + index * 32,
              Global.getStringArrayLen(Global.sysData.data, 152 + index * 32, 8));
            if (str.Length > 3)
              str = str.Insert(3, "-");
            if (str.Length > 7)
              str = str.Insert(7, "-");
            if (index == Global.rvwSelected)
              flavorBtn.Text = str;
            rvwSelectControl1.setFlavor(index, str);
          }
        }
      }
      else
      {
        // Without valid system data the flavor controls and the bar group are hidden.
        setBtnHidden(false);
        barGroupControl1.Hide();
      }
    }

    private void importBtn_MouseDown(object sender, EventArgs e)
    {
      importBtn.BackgroundImage = Resources.ImportBtnPressed;
      importBtn.Refresh();
    }

    /// <summary>
    /// Reads at most the first 20 bytes of the chosen .rvw file into the selected slot. A shorter
    /// file leaves the remaining bytes zero. The file name without extension, dashed, becomes that
    /// slot's flavor name. modify is then called with all three names.
    /// </summary>
    private void importBtn_MouseUP(object sender, EventArgs e)
    {
      importBtn.BackgroundImage = Resources.ImportBtn;
      if (Global.sysData.valid)
      {
        var openFileDialog = new OpenFileDialog();
        openFileDialog.Filter = "rvw files (*.rvw)|*.rvw";
        openFileDialog.FilterIndex = 1;
        openFileDialog.InitialDirectory = Global.getRootPath() + "RVW";
        if (openFileDialog.ShowDialog() != DialogResult.OK)
          return;
        using (var fileStream = File.Open(openFileDialog.FileName, FileMode.Open, FileAccess.Read))
        {
          using (var binaryReader = new BinaryReader(fileStream))
          {
            var table = new byte[20];
            binaryReader.Read(table, 0, 20);
            binaryReader.Close();
            var str = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            if (str.Length > 3)
              str = str.Insert(3, "-");
            if (str.Length > 7)
              str = str.Insert(7, "-");
            rvwSelectControl1.setFlavor(Global.rvwSelected, str);
            flavorBtn.Text = str;
            barGroupControl1.setMVRVWData(Global.rvwSelected, table);
            barGroupControl1.modify(rvwSelectControl1.getFlavor(0), rvwSelectControl1.getFlavor(1),
              rvwSelectControl1.getFlavor(2));
          }
          fileStream.Close();
        }
      }
      else
        Global.ShowMsg(Resources.ResourceManager.GetString("msg_no_hw"));
    }

    private void exportBtn_MouseDown(object sender, EventArgs e)
    {
      exportBtn.BackgroundImage = Resources.ImportBtnPressed;
      exportBtn.Refresh();
    }

    /// <summary>
    /// Lets the user rename the selected flavor first. Only a Yes result saves the new name and
    /// goes on to the save dialog. No, Cancel and a cancelled save dialog write nothing.
    /// </summary>
    private void exportBtn_MouseUP(object sender, EventArgs e)
    {
      exportBtn.BackgroundImage = Resources.ImportBtn;
      if (Global.sysData.valid)
      {
        var editForm = new RVWEditForm();
        var s = rvwSelectControl1.getFlavor(Global.rvwSelected);
        // Splits a dashed name back into parts: ABC-DEF-GH gives ABC, DEF and GH, and ABC-D gives
        // ABC, null and D. Names shorter than 5 characters leave the form's text boxes unfilled.
        if (s.Length >= 10)
          editForm.setTxtBox(s.Substring(0, 3), s.Substring(4, 3), s.Substring(8, 2));
        else if (s.Length >= 5)
          editForm.setTxtBox(s.Substring(0, 3), null, s.Substring(4, 1));
        switch (editForm.ShowDialog())
        {
          case DialogResult.No:
            break;
          default:
            break;
          case DialogResult.Yes:
            rvwSelectControl1.setFlavor(Global.rvwSelected, editForm.getTxtBox());
            flavorBtn.Text = editForm.getTxtBox();
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "rvw files (*.rvw)|*.rvw";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.InitialDirectory = Global.getRootPath() + "RVW";
            // Dashes are removed for the default file name, so ABC-DEF-GH is offered as ABCDEFGH.
            // Import adds them back from the file name.
            saveFileDialog.FileName =
              rvwSelectControl1.getFlavor(Global.rvwSelected).Replace("-", null);
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
              break;
            // Create truncates an existing file, so the new 20-byte profile replaces all of it.
            using (var fileStream = File.Open(saveFileDialog.FileName, FileMode.Create, FileAccess.Write))
            {
              using (var binaryWriter = new BinaryWriter(fileStream))
              {
                var table = new byte[20];
                // barGroupControl1 fills the 20-byte table for the selected slot. It is the same
                // size that import reads back.
                barGroupControl1.saveTable(Global.rvwSelected, table);
                binaryWriter.Write(table, 0, 20);
                binaryWriter.Close();
              }
              fileStream.Close();
              break;
            }
        }
      }
      else
        Global.ShowMsg(Resources.ResourceManager.GetString("msg_no_hw"));
    }

    private void modifyBtn_MouseDown(object sender, EventArgs e)
    {
      modifyBtn.BackgroundImage = Resources.modifyBtnPressed;
      modifyBtn.Refresh();
    }

    /// <summary>
    /// Sends all three flavor names to the bar group. It needs valid system data and otherwise
    /// shows the msg_no_hw message.
    /// </summary>
    private void modifyBtn_MouseUP(object sender, EventArgs e)
    {
      modifyBtn.BackgroundImage = Resources.modifyBtn;
      if (Global.sysData.valid)
      {
        barGroupControl1.modify(rvwSelectControl1.getFlavor(0), rvwSelectControl1.getFlavor(1),
          rvwSelectControl1.getFlavor(2));
      }
      else
      {
        Global.ShowMsg(Resources.ResourceManager.GetString("msg_no_hw"));
      }
    }

    private void flavorBtn_MouseDown(object sender, EventArgs e)
    {
      if (Global.sysData.deviceType == 3)
        return;
      flavorBtn.BackgroundImage = Resources.flavorsComboPressed;
      flavorBtn.Refresh();
    }

    /// <summary>
    /// Device type 3 never opens the drop-down. Otherwise the drop-down's selection is refreshed
    /// before it is shown, and a second click while it is open does nothing.
    /// </summary>
    private void flavorBtn_MouseUP(object sender, EventArgs e)
    {
      if (Global.sysData.deviceType == 3)
        return;
      flavorBtn.BackgroundImage = Resources.flavorsComboBg;
      if (Global.sysData.valid)
      {
        if (Global.sysData.deviceType == 3 || rvwSelectControl1.Visible)
          return;
        rvwSelectControl1.updateSelected();
        rvwSelectControl1.Show();
      }
      else
        Global.ShowMsg(Resources.ResourceManager.GetString("msg_no_hw"));
    }

    /// <summary>
    /// Called by the drop-down with the chosen name. The bar group is redrawn so it matches the new
    /// selection.
    /// </summary>
    public void RVWSelectControlClick(object sender, string selected)
    {
      flavorBtn.Text = selected;
      barGroupControl1.updateWin();
    }

    private void rvwBtn_Click(object sender, EventArgs e)
    {
      Global.switchSelected = 3;
      updateWin();
    }

    private void rvvBtn_Click(object sender, EventArgs e)
    {
      Global.switchSelected = 2;
      updateWin();
    }

    private void editBtn_MouseDown(object sender, EventArgs e)
    {
      editBtn.BackgroundImage = Resources.addBtnPressed;
      editBtn.Refresh();
    }

    /// <summary>
    /// Unlike import and export, editing does not check for valid system data. It only renames the
    /// selected slot, and only when the form returns Yes.
    /// </summary>
    private void editBtn_MouseUP(object sender, EventArgs e)
    {
      editBtn.BackgroundImage = Resources.addBtn;
      var editForm = new RVWEditForm();
      var s = rvwSelectControl1.getFlavor(Global.rvwSelected);
      if (s.Length >= 10)
        editForm.setTxtBox(s.Substring(0, 3), s.Substring(4, 3), s.Substring(8, 2));
      else if (s.Length >= 5)
        editForm.setTxtBox(s.Substring(0, 3), null, s.Substring(4, 1));
      switch (editForm.ShowDialog())
      {
        case DialogResult.Yes:
          rvwSelectControl1.setFlavor(Global.rvwSelected, editForm.getTxtBox());
          flavorBtn.Text = editForm.getTxtBox();
          break;
      }
      editForm.Dispose();
    }

    private void vvBtn_Click(object sender, EventArgs e)
    {
      if (ClickHandler == null)
        return;
      ClickHandler(this, 0);
    }

    private void vwBtn_Click(object sender, EventArgs e)
    {
      if (ClickHandler == null)
        return;
      ClickHandler(this, 1);
    }

    /// <summary>
    /// components stays null unless the designer adds to it, so the null check is what lets
    /// disposal work on this control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Font sizes are multiplied by Global.dpiRatio, and AutoScaleMode is None, so other sizes and
    /// positions stay in fixed pixels. Controls added first sit on top in z-order. That puts the
    /// drop-down above everything and the large bar group, added last, beneath the buttons that
    /// overlap it.
    /// </summary>
    private void InitializeComponent()
    {
      var componentResourceManager = new ComponentResourceManager(typeof(RVWControl));
      label1 = new Label();
      rvwSelectControl1 = new RVWSelectControl();
      flavorBtn = new CustomButton();
      modifyBtn = new CustomButton();
      importBtn = new CustomButton();
      exportBtn = new CustomButton();
      editBtn = new CustomButton();
      rvwBtn = new CustomButton();
      rvvBtn = new CustomButton();
      vwBtn = new CustomButton();
      vvBtn = new CustomButton();
      barGroupControl1 = new BarGroupControl();
      SuspendLayout();
      label1.AutoSize = true;
      label1.Font = new Font("Arial", Global.dpiRatio*12f, FontStyle.Bold, GraphicsUnit.Point, 0);
      label1.ForeColor = Color.White;
      label1.Location = new Point(63, 80);
      label1.Name = "label1";
      label1.Size = new Size(87, 19);
      label1.TabIndex = 27;
      label1.Text = "My flavors";
      rvwSelectControl1.BackgroundImage =
        (Image) componentResourceManager.GetObject("rvwSelectControl1.BackgroundImage");
      rvwSelectControl1.Location = new Point(156, 109);
      rvwSelectControl1.Name = "rvwSelectControl1";
      rvwSelectControl1.Size = new Size(158, 113);
      rvwSelectControl1.TabIndex = 48;
      rvwSelectControl1.Visible = false;
      flavorBtn.BackgroundImage = Resources.flavorsComboBg;
      flavorBtn.FlatAppearance.BorderSize = 0;
      flavorBtn.FlatStyle = FlatStyle.Flat;
      flavorBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio*9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      flavorBtn.ForeColor = Color.White;
      flavorBtn.glowWidth = 10f;
      flavorBtn.ImeMode = ImeMode.NoControl;
      flavorBtn.Location = new Point(156, 76);
      flavorBtn.Name = "flavorBtn";
      flavorBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
      flavorBtn.Size = new Size(128, 27);
      flavorBtn.TabIndex = 47;
      flavorBtn.TextAlign = ContentAlignment.MiddleLeft;
      flavorBtn.textXOffset = 0.0f;
      flavorBtn.textYOffset = 0.0f;
      flavorBtn.UseVisualStyleBackColor = true;
      flavorBtn.xOffset = 2f;
      flavorBtn.yOffset = 2f;
      modifyBtn.BackgroundImage = Resources.modifyBtn;
      modifyBtn.drawShadow = true;
      modifyBtn.FlatAppearance.BorderSize = 0;
      modifyBtn.FlatStyle = FlatStyle.Flat;
      modifyBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio*9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      modifyBtn.ForeColor = Color.White;
      modifyBtn.glowWidth = 10f;
      modifyBtn.ImeMode = ImeMode.NoControl;
      modifyBtn.Location = new Point(1176, 517);
      modifyBtn.Name = "modifyBtn";
      modifyBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
      modifyBtn.Size = new Size(80, 30);
      modifyBtn.TabIndex = 46;
      modifyBtn.Text = "Modify";
      modifyBtn.textXOffset = 0.0f;
      modifyBtn.textYOffset = 0.0f;
      modifyBtn.UseVisualStyleBackColor = true;
      modifyBtn.xOffset = 2f;
      modifyBtn.yOffset = 2f;
      importBtn.BackColor = Color.FromArgb(91, 190, 231);
      importBtn.BackgroundImage = Resources.ImportBtn;
      importBtn.drawShadow = true;
      importBtn.FlatAppearance.BorderSize = 0;
      importBtn.FlatStyle = FlatStyle.Flat;
      importBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio*9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      importBtn.ForeColor = Color.Black;
      importBtn.glowWidth = 10f;
      importBtn.ImeMode = ImeMode.NoControl;
      importBtn.Location = new Point(1072, 73);
      importBtn.Name = "importBtn";
      importBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
      importBtn.Size = new Size(76, 26);
      importBtn.TabIndex = 45;
      importBtn.Text = "Import";
      importBtn.textXOffset = 0.0f;
      importBtn.textYOffset = 0.0f;
      importBtn.UseVisualStyleBackColor = false;
      importBtn.xOffset = 2f;
      importBtn.yOffset = 2f;
      exportBtn.BackColor = Color.FromArgb(91, 190, 231);
      exportBtn.BackgroundImage = Resources.ImportBtn;
      exportBtn.drawShadow = true;
      exportBtn.FlatAppearance.BorderSize = 0;
      exportBtn.FlatStyle = FlatStyle.Flat;
      exportBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio*9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      exportBtn.ForeColor = Color.Black;
      exportBtn.glowWidth = 10f;
      exportBtn.ImeMode = ImeMode.NoControl;
      exportBtn.Location = new Point(1164, 73);
      exportBtn.Name = "exportBtn";
      exportBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
      exportBtn.Size = new Size(76, 26);
      exportBtn.TabIndex = 44;
      exportBtn.Text = "Export";
      exportBtn.textXOffset = 0.0f;
      exportBtn.textYOffset = 0.0f;
      exportBtn.UseVisualStyleBackColor = false;
      exportBtn.xOffset = 2f;
      exportBtn.yOffset = 2f;
      editBtn.BackgroundImage = Resources.searchBtn;
      editBtn.drawShadow = true;
      editBtn.FlatAppearance.BorderSize = 0;
      editBtn.FlatStyle = FlatStyle.Flat;
      editBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio*9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      editBtn.ForeColor = Color.White;
      editBtn.glowWidth = 10f;
      editBtn.ImeMode = ImeMode.NoControl;
      editBtn.Location = new Point(301, 77);
      editBtn.Name = "editBtn";
      editBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
      editBtn.Size = new Size(76, 26);
      editBtn.TabIndex = 43;
      editBtn.Text = "Edit";
      editBtn.textXOffset = 0.0f;
      editBtn.textYOffset = 0.0f;
      editBtn.UseVisualStyleBackColor = true;
      editBtn.xOffset = 2f;
      editBtn.yOffset = 2f;
      rvwBtn.BackgroundImage = Resources.rvwBtnOff;
      rvwBtn.drawShadow = true;
      rvwBtn.FlatAppearance.BorderSize = 0;
      rvwBtn.FlatStyle = FlatStyle.Flat;
      rvwBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio*9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      rvwBtn.ForeColor = Color.Black;
      rvwBtn.glowWidth = 10f;
      rvwBtn.ImeMode = ImeMode.NoControl;
      rvwBtn.Location = new Point(788, 20);
      rvwBtn.Name = "rvwBtn";
      rvwBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
      rvwBtn.Size = new Size(147, 32);
      rvwBtn.TabIndex = 26;
      rvwBtn.Text = "RVW";
      rvwBtn.textXOffset = 0.0f;
      rvwBtn.textYOffset = 0.0f;
      rvwBtn.UseVisualStyleBackColor = true;
      rvwBtn.xOffset = 2f;
      rvwBtn.yOffset = 2f;
      rvwBtn.Click += rvwBtn_Click;
      rvvBtn.BackgroundImage = Resources.vwBtnOff;
      rvvBtn.drawShadow = true;
      rvvBtn.FlatAppearance.BorderSize = 0;
      rvvBtn.FlatStyle = FlatStyle.Flat;
      rvvBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio*9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      rvvBtn.ForeColor = Color.Black;
      rvvBtn.glowWidth = 10f;
      rvvBtn.ImeMode = ImeMode.NoControl;
      rvvBtn.Location = new Point(641, 20);
      rvvBtn.Name = "rvvBtn";
      rvvBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
      rvvBtn.Size = new Size(147, 32);
      rvvBtn.TabIndex = 25;
      rvvBtn.Text = "RVV";
      rvvBtn.textXOffset = 0.0f;
      rvvBtn.textYOffset = 0.0f;
      rvvBtn.UseVisualStyleBackColor = true;
      rvvBtn.xOffset = 2f;
      rvvBtn.yOffset = 2f;
      rvvBtn.Click += rvvBtn_Click;
      vwBtn.BackgroundImage = Resources.vwBtnOff;
      vwBtn.drawShadow = true;
      vwBtn.FlatAppearance.BorderSize = 0;
      vwBtn.FlatStyle = FlatStyle.Flat;
      vwBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio*9f, FontStyle.Regular, GraphicsUnit.Point, 0);
      vwBtn.ForeColor = Color.Black;
      vwBtn.glowWidth = 10f;
      vwBtn.ImeMode = ImeMode.NoControl;
      vwBtn.Location = new Point(494, 20);
      vwBtn.Name = "vwBtn";
      vwBtn.shadowColor = Color.FromArgb(128, 255, 255, 255);
      vwBtn.Size = new Size(147, 32);
      vwBtn.TabIndex = 24;
      vwBtn.Text = "VW";
      vwBtn.textXOffset = 0.0f;
      vwBtn.textYOffset = 0.0f;
      vwBtn.UseVisualStyleBackColor = true;
      vwBtn.xOffset = 2f;
      vwBtn.yOffset = 2f;
      vwBtn.Click += vwBtn_Click;
      vvBtn.BackgroundImage = Resources.vvBtnOff;
      vvBtn.drawShadow = true;
      vvBtn.FlatAppearance.BorderSize = 0;
      vvBtn.FlatStyle = FlatStyle.Flat;
      vvBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio*9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
      vvBtn.ForeColor = Color.Black;
      vvBtn.glowWidth = 10f;
      vvBtn.ImeMode = ImeMode.NoControl;
      vvBtn.Location = new Point(347, 20);
      vvBtn.Name = "vvBtn";
      vvBtn.shadowColor = Color.FromArgb(168, 255, 255, 255);
      vvBtn.Size = new Size(147, 32);
      vvBtn.TabIndex = 21;
      vvBtn.Text = "VV";
      vvBtn.textXOffset = 0.0f;
      vvBtn.textYOffset = 0.0f;
      vvBtn.UseVisualStyleBackColor = true;
      vvBtn.xOffset = 2f;
      vvBtn.yOffset = 2f;
      vvBtn.Click += vvBtn_Click;
      barGroupControl1.Location = new Point(30, 91);
      barGroupControl1.Name = "barGroupControl1";
      barGroupControl1.Size = new Size(1210, 446);
      barGroupControl1.TabIndex = 0;
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(rvwSelectControl1);
      Controls.Add(flavorBtn);
      Controls.Add(modifyBtn);
      Controls.Add(importBtn);
      Controls.Add(exportBtn);
      Controls.Add(editBtn);
      Controls.Add(label1);
      Controls.Add(rvwBtn);
      Controls.Add(rvvBtn);
      Controls.Add(vwBtn);
      Controls.Add(vvBtn);
      Controls.Add(barGroupControl1);
      DoubleBuffered = true;
      Name = nameof (RVWControl);
      Size = new Size(1280, 577);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
