/*
 * Draws the menu bar as image buttons and shows the button for Global.pageSelected as pressed. The
 * constructor puts six buttons in a list whose index is the page number, so Btn_Click, setBtn and
 * restoreBtn move between buttons and pages by list position. setBtn saves the page being left in
 * Global.pagePrevSelected, and restoreBtn uses it to switch back. The owner learns of clicks
 * through menuBtnClick, which gets -1 for the language button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
namespace CalvoRix
{

    public class MenuControl : UserControl
    {
        public event MenuControlClickHandler menuBtnClick;

        private System.ComponentModel.IContainer components = null;
        private CustomButton versionBtn;
        private System.Windows.Forms.Label label1;
        private CustomButton deviceBtn;
        private CustomButton homeBtn;
        private CustomButton vaporingRecordBtn;
        private CustomButton modelSettingsBtn;
        private CustomButton configurationBtn;
        private CustomButton langBtn;

        /// <summary>
        /// The index is the page number: 0 home, 1 vaporing record, 2 model settings, 3
        /// configuration, 4 version, 5 device.
        /// </summary>
        private List<CustomButton> list = new List<CustomButton>();
        protected override CreateParams CreateParams
        {
            get
            {
                // Add WS_EX_COMPOSITED to the CreateParams
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   
                return cp;
            }
        }
        public MenuControl()
        {
            InitializeComponent();
            list.Add(homeBtn);
            list.Add(vaporingRecordBtn);
            list.Add(modelSettingsBtn);
            list.Add(configurationBtn);
            list.Add(versionBtn);
            list.Add(deviceBtn);

            foreach (CustomButton btn in list)
            {
                btn.Click += Btn_Click;
            }

            // Global.pageSelected must already be 0 to 5, or the list index throws.
            BtnOn(list[Global.pageSelected]);
        }

        /// <summary>
        /// Only LANGSELECTBTN with langBtn or MODELSELECTBTN with modelSettingsBtn gives true; any
        /// other index gives false.
        /// </summary>
        public Boolean btnCheck(Object sender, int index)
        {
            Boolean matches = false;
            switch (index)
            {
                case (int)CTLINDEX.LANGSELECTBTN:
                    if (sender == this.langBtn)
                        matches = true;
                    break;

                case (int)CTLINDEX.MODELSELECTBTN:
                    if (sender == modelSettingsBtn)
                        matches = true;
                    break;
            }

            return matches;
        }

        private void Btn_Click(Object sender, EventArgs e)
        {
            CustomButton btn = (CustomButton)sender;
            // In safe mode only list index 4, the version button, responds; otherwise every listed
            // button does.
            if (!Global.sysData.safeMode || (Global.sysData.safeMode && (list.IndexOf(btn) == 4)))
            {
                this.setBtn((byte)list.IndexOf(btn));

                if (menuBtnClick != null)
                {
                    // setBtn has already stored the clicked index, so the handler receives the new
                    // page.
                    menuBtnClick(this, Global.pageSelected);
                }
            }
        }

        /// <summary>
        /// Version and device share one pressed image, vaporing record and configuration another,
        /// and model settings takes the last branch.
        /// </summary>
        private void BtnOn(CustomButton btn)
        {
            if(btn == this.homeBtn){
                btn.BackgroundImage = global::CalvoRix.Properties.Resources.homePressed;
            }else if(btn == this.deviceBtn || btn == this.versionBtn){
                btn.BackgroundImage = global::CalvoRix.Properties.Resources.versionPressed;
            }else if(btn == this.vaporingRecordBtn || btn == this.configurationBtn){
                btn.BackgroundImage = global::CalvoRix.Properties.Resources.configurationPressed;
            }else{
                btn.BackgroundImage = global::CalvoRix.Properties.Resources.modelSettingPressed;
            }
            btn.ForeColor = Color.White;
            btn.shadowColor = Global.BLACK_SHADOW_COLOR;
            btn.Refresh();
        }

        private void BtnOff(CustomButton btn)
        {
            if(btn == this.homeBtn){
                btn.BackgroundImage = global::CalvoRix.Properties.Resources.home;
            }else if(btn == this.deviceBtn || btn == this.versionBtn){
                btn.BackgroundImage = global::CalvoRix.Properties.Resources.menuBtn;
            }else{
                btn.BackgroundImage = global::CalvoRix.Properties.Resources.menuBtn1;
            }
            btn.ForeColor = Color.Black;
            btn.shadowColor = Global.WHITE_SHADOW_COLOR;
            btn.Refresh();
        }

        /// <summary>
        /// This is hooked up in InitializeComponent, not in the constructor loop, and it leaves the
        /// selected page unchanged.
        /// </summary>
        private void langBtn_Click(object sender, EventArgs e)
        {
            if (menuBtnClick != null)
            {
                menuBtnClick(this, -1);
            }
        }

        public void restoreBtn()
        {
            // 0xff means there is no page to return to.
            if(Global.pagePrevSelected != 0xff)
            {
                BtnOff(list[Global.pageSelected]);
                BtnOn(list[Global.pagePrevSelected]);
                Global.pageSelected = Global.pagePrevSelected;
            }
        }

        public void setBtn(byte btn)
        {
            // Leaving page 2 stores 255, so restoreBtn cannot return to model settings: setBtn(4)
            // from page 2 stores 255, and from page 3 it stores 3.
            Global.pagePrevSelected = Global.pageSelected==2? (byte)255:Global.pageSelected;
            // Calling this with the current page swaps no images but still overwrites
            // pagePrevSelected.
            if (Global.pageSelected != btn)
            {
                BtnOff(list[Global.pageSelected]);
                BtnOn(list[btn]);
            }
            Global.pageSelected = btn;
        }

        public void setLang()
        {
            // For example, langSelected 1 reads the resource string lang1.
            this.langBtn.Text = global::CalvoRix.Properties.Resources.ResourceManager.GetString("lang" + Global.langSelected);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// langBtn starts disabled. Fonts scale by Global.dpiRatio, while AutoScaleMode None keeps
        /// positions fixed.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.langBtn = new CalvoRix.CustomButton();
            this.configurationBtn = new CalvoRix.CustomButton();
            this.modelSettingsBtn = new CalvoRix.CustomButton();
            this.vaporingRecordBtn = new CalvoRix.CustomButton();
            this.homeBtn = new CalvoRix.CustomButton();
            this.deviceBtn = new CalvoRix.CustomButton();
            this.versionBtn = new CalvoRix.CustomButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.label1.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1177, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "|";
            // 
            // langBtn
            // 
            this.langBtn.BackgroundImage = global::CalvoRix.Properties.Resources.languageBtnPressed;
            this.langBtn.drawShadow = true;
            this.langBtn.Enabled = false;
            this.langBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.langBtn.ForeColor = System.Drawing.SystemColors.GrayText;
            this.langBtn.glowWidth = 10F;
            this.langBtn.Location = new System.Drawing.Point(20, 0);
            this.langBtn.Name = "langBtn";
            this.langBtn.shadowColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            this.langBtn.Size = new System.Drawing.Size(130, 42);
            this.langBtn.TabIndex = 7;
            this.langBtn.Text = "English";
            this.langBtn.textXOffset = 0F;
            this.langBtn.textYOffset = 0F;
            this.langBtn.UseVisualStyleBackColor = true;
            this.langBtn.xOffset = 2F;
            this.langBtn.yOffset = 2F;
            this.langBtn.Click += new System.EventHandler(this.langBtn_Click);
            // 
            // configurationBtn
            // 
            this.configurationBtn.BackgroundImage = global::CalvoRix.Properties.Resources.menuBtn1;
            this.configurationBtn.drawShadow = true;
            this.configurationBtn.FlatAppearance.BorderSize = 0;
            this.configurationBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.configurationBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configurationBtn.glowWidth = 10F;
            this.configurationBtn.Location = new System.Drawing.Point(760, 8);
            this.configurationBtn.Name = "configurationBtn";
            this.configurationBtn.shadowColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            this.configurationBtn.Size = new System.Drawing.Size(158, 28);
            this.configurationBtn.TabIndex = 6;
            this.configurationBtn.Text = "Configuration";
            this.configurationBtn.textXOffset = 0F;
            this.configurationBtn.textYOffset = 0F;
            this.configurationBtn.UseVisualStyleBackColor = true;
            this.configurationBtn.xOffset = 2F;
            this.configurationBtn.yOffset = 2F;
            // 
            // modelSettingsBtn
            // 
            this.modelSettingsBtn.BackgroundImage = global::CalvoRix.Properties.Resources.menuBtn1;
            this.modelSettingsBtn.drawShadow = true;
            this.modelSettingsBtn.FlatAppearance.BorderSize = 0;
            this.modelSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modelSettingsBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelSettingsBtn.glowWidth = 10F;
            this.modelSettingsBtn.Location = new System.Drawing.Point(602, 8);
            this.modelSettingsBtn.Name = "modelSettingsBtn";
            this.modelSettingsBtn.shadowColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            this.modelSettingsBtn.Size = new System.Drawing.Size(158, 28);
            this.modelSettingsBtn.TabIndex = 5;
            this.modelSettingsBtn.Text = "Vapor Settings";
            this.modelSettingsBtn.textXOffset = 0F;
            this.modelSettingsBtn.textYOffset = 0F;
            this.modelSettingsBtn.UseVisualStyleBackColor = true;
            this.modelSettingsBtn.xOffset = 2F;
            this.modelSettingsBtn.yOffset = 2F;
            // 
            // vaporingRecordBtn
            // 
            this.vaporingRecordBtn.BackgroundImage = global::CalvoRix.Properties.Resources.menuBtn1;
            this.vaporingRecordBtn.drawShadow = true;
            this.vaporingRecordBtn.FlatAppearance.BorderSize = 0;
            this.vaporingRecordBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vaporingRecordBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vaporingRecordBtn.glowWidth = 10F;
            this.vaporingRecordBtn.Location = new System.Drawing.Point(444, 8);
            this.vaporingRecordBtn.Name = "vaporingRecordBtn";
            this.vaporingRecordBtn.shadowColor = System.Drawing.Color.FromArgb(128, 255, 255, 255);
            this.vaporingRecordBtn.Size = new System.Drawing.Size(158, 28);
            this.vaporingRecordBtn.TabIndex = 4;
            this.vaporingRecordBtn.Text = "Vapor Record";
            this.vaporingRecordBtn.textXOffset = 0F;
            this.vaporingRecordBtn.textYOffset = 0F;
            this.vaporingRecordBtn.UseVisualStyleBackColor = true;
            this.vaporingRecordBtn.xOffset = 2F;
            this.vaporingRecordBtn.yOffset = 2F;
            // 
            // homeBtn
            // 
            this.homeBtn.BackgroundImage = global::CalvoRix.Properties.Resources.home;
            this.homeBtn.FlatAppearance.BorderSize = 0;
            this.homeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.homeBtn.glowWidth = 10F;
            this.homeBtn.Location = new System.Drawing.Point(380, 8);
            this.homeBtn.Name = "homeBtn";
            this.homeBtn.shadowColor = System.Drawing.Color.Black;
            this.homeBtn.Size = new System.Drawing.Size(64, 29);
            this.homeBtn.TabIndex = 3;
            this.homeBtn.textXOffset = 0F;
            this.homeBtn.textYOffset = 0F;
            this.homeBtn.UseVisualStyleBackColor = true;
            this.homeBtn.xOffset = 1F;
            this.homeBtn.yOffset = 1F;
            // 
            // deviceBtn
            // 
            this.deviceBtn.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.deviceBtn.BackgroundImage = global::CalvoRix.Properties.Resources.menuBtn;
            this.deviceBtn.drawShadow = true;
            this.deviceBtn.FlatAppearance.BorderSize = 0;
            this.deviceBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.deviceBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.deviceBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deviceBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceBtn.glowWidth = 10F;
            this.deviceBtn.Location = new System.Drawing.Point(1193, 13);
            this.deviceBtn.Name = "deviceBtn";
            this.deviceBtn.shadowColor = System.Drawing.Color.FromArgb(170, 255, 255, 255);
            this.deviceBtn.Size = new System.Drawing.Size(62, 20);
            this.deviceBtn.TabIndex = 2;
            this.deviceBtn.Text = "Device";
            this.deviceBtn.textXOffset = 0F;
            this.deviceBtn.textYOffset = 0F;
            this.deviceBtn.UseVisualStyleBackColor = false;
            this.deviceBtn.xOffset = 2F;
            this.deviceBtn.yOffset = 2F;
            // 
            // versionBtn
            // 
            this.versionBtn.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.versionBtn.BackgroundImage = global::CalvoRix.Properties.Resources.menuBtn;
            this.versionBtn.drawShadow = true;
            this.versionBtn.FlatAppearance.BorderSize = 0;
            this.versionBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.versionBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.versionBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.versionBtn.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.versionBtn.glowWidth = 10F;
            this.versionBtn.Location = new System.Drawing.Point(1112, 13);
            this.versionBtn.Name = "versionBtn";
            this.versionBtn.shadowColor = System.Drawing.Color.FromArgb(170, 255, 255, 255);
            this.versionBtn.Size = new System.Drawing.Size(62, 20);
            this.versionBtn.TabIndex = 0;
            this.versionBtn.Text = "Version";
            this.versionBtn.textXOffset = 0F;
            this.versionBtn.textYOffset = 0F;
            this.versionBtn.UseVisualStyleBackColor = false;
            this.versionBtn.xOffset = 2F;
            this.versionBtn.yOffset = 2F;
            // 
            // MenuControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CalvoRix.Properties.Resources.menu;
            this.Controls.Add(this.langBtn);
            this.Controls.Add(this.configurationBtn);
            this.Controls.Add(this.modelSettingsBtn);
            this.Controls.Add(this.vaporingRecordBtn);
            this.Controls.Add(this.homeBtn);
            this.Controls.Add(this.deviceBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.versionBtn);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MenuControl";
            this.Size = new System.Drawing.Size(1280, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
