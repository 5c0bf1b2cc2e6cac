/*
 * Hosts every page of the application in one window and drives it from USB device events. Child
 * controls raise click events, and the handlers here turn them into page switches, where showPage
 * keeps at most one page from the list visible and refreshes it as it appears. Device state lives
 * in Global: usbPlugged and usbUnplugged reset and reload Global.sysData and Global.deviceList,
 * then updateWin refreshes the top bar and any visible page. A WMI watcher, started once the form
 * is shown, reports disk-drive arrivals and removals from its own thread, so both USB handlers
 * marshal onto the form's thread before touching controls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Management;
using System.Security.Principal; 

namespace CalvoRix
{
	public class MainForm : Form
	{
		/// <summary>
		/// Watches for disk drives being added or removed. It stays null if creating or starting it
		/// in MainForm_Shown fails, which is why OnFormClosing checks it before stopping it.
		/// </summary>
		ManagementEventWatcher _watcher;

		private System.ComponentModel.IContainer components = null;
        private BottomControl bottomControl1;
        private HomeControl homeControl1;
        private VaporingRecordControl vaporingRecordControl1;
        private TopControl topControl1;
        private MenuControl menuControl1;
        private LangSelectControl langSelectControl1;
        private ModelSelectControl modelSelectControl1;
        private RVWControl rvwControl1;
        private VWControl vwControl1;
        private ModeControl modeControl1;
        private HomeScrControl homeScrControl1;
        private AlarmSetControl alarmSetControl1;
        private ConfigurationControl configurationControl1;
        private VersionControl versionControl1;
        private DeviceControl deviceControl1;
        private ModelSelectControl1 modelSelectControl11;
        private SaverControl saverControl1;
        private PasswordControl passwordControl1;
        private HomeScr1Control homeScr1Control1;

		/// <summary>
		/// Pages that showPage switches between. The selector overlays, the menu and the top and
		/// bottom bars are not in it and keep their own visibility.
		/// </summary>
		List<CustUserControl> list = new List<CustUserControl>();
		/// <summary>
		/// Always returns the home page, whichever page is currently shown.
		/// </summary>
		public UserControl getCurrentUserControl()
		{
			return homeControl1;
		}

		/// <summary>
		/// Handles the menu bar: -1 opens the language selector, 2 opens a mode selector overlay,
		/// and the other indices switch pages, either through HomeControlClick or directly with the
		/// matching menu button highlighted.
		/// </summary>
		private void MenuControlClick(object sender, int selected)
		{
			switch(selected){
				case -1: //langSelectControl1
					if(!langSelectControl1.Visible){
						langSelectControl1.Visible = true;
						langSelectControl1.Focus();
					}
					break;
				case 0: //Main
					HomeControlClick(null, 0);
					break;
				case 1: //Records
					HomeControlClick(null, 1);
					break;
				case 2: //Mode
                    // Device type 3 gets the longer selector, whose handler adds the screen saver
                    // and password pages; other types use the four-entry selector.
                    if (Global.sysData.deviceType == 3)
                    {
                        if (!modelSelectControl11.Visible)
                        {
                            modelSelectControl11.Visible = true;
                            modelSelectControl11.Focus();
                        }
                    }
                    else if (!modelSelectControl1.Visible)
					{
						// Values of Global.menuSelected above 3 are reset to 0 before the
						// four-entry selector opens.
						if(Global.menuSelected>3)
				        {
					        Global.menuSelected = 0;
				        }
						modelSelectControl1.Visible = true;
						modelSelectControl1.Focus();
					}
					break;
				case 3: //Configuration
                    HomeControlClick(null, 3);
                    break;
				case 4: //Version
					menuControl1.setBtn(4);
					showPage(versionControl1);
					break;
				case 5: //Device control
					menuControl1.setBtn(5);
					showPage(deviceControl1);
					break;
			}
		}
		/// <summary>
		/// Maps a pick on the four-entry selector, 0 to 3, to a page.
		/// </summary>
		private void ModelSelectControlClick(object sender, int selected)
		{
			switch(selected){
				case 0://RVWControl1
					// The stored byte data[117] decides which window opens: 0 or 1 opens the VW
					// page, and 2 or more opens the RVW page. Values from 3 up also pick the RVW
					// sub-mode as the value minus 3, so 5 gives rvwSelected 2. With 2, rvwSelected
					// keeps its previous value.
					Global.switchSelected = Global.sysData.data[117];
					if(Global.switchSelected>1)
					{
						if(Global.switchSelected>2)
						{
							Global.rvwSelected = (byte)(Global.switchSelected-3);
						}
						showPage(rvwControl1);
					}
					else
						showPage(vwControl1);
					
					break;
				case 1://ModeControl
					showPage(modeControl1);
					break;
				case 2://HomeScrControl
					showPage(homeScrControl1);
					break;
				case 3://TempIndicationWindow
					showPage(alarmSetControl1);
					break;
			}
		}
		/// <summary>
		/// Entries 0, 1 and 3 behave as on the four-entry selector, entry 2 opens the alternate
		/// home screen page, and 4 and 5 open the screen saver and password pages.
		/// </summary>
		private void ModelSelectControl1Click(object sender, int selected)
		{
			switch(selected){
				case 0://RVWControl1
                    ModelSelectControlClick(sender, selected);
                    break;
				case 1://ModeControl
                    ModelSelectControlClick(sender, selected);
					break;
				case 2://HomeScrControl
                    showPage(homeScr1Control1);
					break;
				case 3://TempIndicationWindow
                    ModelSelectControlClick(sender, selected);
					break;
				case 4://screen saver
                    showPage(saverControl1);
                    break;
				case 5://password
                    showPage(passwordControl1);
                    break;
			}
		}

		/// <summary>
		/// Reloads device state after a USB disk appears, then refreshes the window. It is called
		/// from the watcher thread and at start-up, so it first re-invokes itself on the form's
		/// thread when needed; f must be a MainForm.
		/// </summary>
		public static void usbPlugged(Form f)
        {
			if(f.InvokeRequired)
			{
				usbPluggedCallback d = new usbPluggedCallback(usbPlugged);
				f.Invoke(d, new object[]{f});
			}
			else
			{
				MainForm mf = (MainForm)f;
				Global.scsi.CheckUsb();

				// State is cleared before the path check; when no device path is found, nothing
				// below runs, including the window refresh.
				Global.sysData.resetSysData();
				if(Global.scsi.DevicePath != ""){
					Console.WriteLine("USB was plugged in");
					if(Global.sysData.getSysData(true))
					{
						// Each device gets one file under DAT, named by its serial padded to ten
						// digits; serial 1234567 gives DAT\0001234567.dat. The file is created
						// empty only if it is missing.
						string spath = Global.getRootPath()+"DAT\\"+Global.sysData.serialNum.ToString("0000000000")+".dat";
						if(!File.Exists(spath))
						{
							FileStream fs = File.Create(spath);
							fs.Close();
						}
                        Global.sysData.setLastLogin();
						Global.sysData.getRecords();
						Global.sysData.saveSysData();
					}

					// Global.deviceList stores each serial plus 10000000000 and compares the low
					// ten digits with the current serial. A match is moved to the front, so serial
					// 1234567, stored as 10001234567, ends up at index 0 with the same value.
					if(Global.sysData.valid){
						bool found = false;
						if(Global.deviceList.Count>0)
						{
							foreach(UInt64 s in Global.deviceList)
							{
								if(s%10000000000==Global.sysData.serialNum)
								{
									// The loop breaks right after changing the list, because
									// continuing a foreach over a modified List throws.
									Global.deviceList.Remove(s);
									Global.deviceList.Insert(0, s%10000000000+10000000000);
									found = true;
									break;
								}
							}
						}
						if(!found)
						{
							// A device not in the list yet goes to its front with the same
							// 10000000000 offset.
							Global.deviceList.Insert(0, (UInt64)(Global.sysData.serialNum%10000000000+10000000000));
						}
					}

					// In safe mode the home page is forced, and CheckDevice(false) runs only when
					// the form switches to it; if home is already shown, only a refresh happens.
					if(Global.sysData.safeMode)
					{
                        if (!mf.homeControl1.Visible)
                        {
                            mf.HomeControlClick(null, 0);
                            Global.scsi.CheckDevice(false);
                        }
                        else
                        {
                            mf.updateWin();
                        }
					}
					else
					{
                        mf.updateWin();
                    }

				}
			}
		}

		/// <summary>
		/// Clears the device connection and system data, then refreshes the window; it marshals
		/// onto the form's thread like usbPlugged.
		/// </summary>
		public static void usbUnplugged(Form f)
        {
			if(f.InvokeRequired)
			{
				usbUnpluggedCallback d = new usbUnpluggedCallback(usbUnplugged);
				f.Invoke(d, new object[]{f});
			}
			else
			{
				MainForm mf = (MainForm)f;
				Console.WriteLine("USB was plugged out");
				Global.scsi.Clear();
				Global.sysData.resetSysData();
				mf.updateWin();
			}
		}

		/// <summary>
		/// Shows ctrl and hides every other visible page in list. The target is refreshed and shown
		/// only if it was hidden, so re-selecting the current page does not refresh it, and the
		/// records chart is reset each time that page reappears. A control not in list is never
		/// shown, and all pages are hidden.
		/// </summary>
		private void showPage(CustUserControl ctrl)
		{
			foreach(CustUserControl c in list)
			{
				if(ctrl == c)
				{
					if(!c.Visible)
					{
						if(ctrl==vaporingRecordControl1)
						{
							vaporingRecordControl1.resetChart();
						}
						c.updateWin();
						c.Show();
					}
				}
				else if(c.Visible){
					c.Hide();
				}
			}
		}

		/// <summary>
		/// Switches pages by index, shared by the home page's events and the menu. Indices 4 to 6
		/// open the RVW page with switchSelected 3 and rvwSelected 0, 1 or 2, and highlight the
		/// Mode menu button.
		/// </summary>
		private void HomeControlClick(object sender, byte page)
		{
			switch(page){
				case 0://Main
					menuControl1.setBtn(0);
					showPage(homeControl1);
					break;
				case 1://Records
					menuControl1.setBtn(1);
					showPage(vaporingRecordControl1);
					break;
				case 2://Mode
					menuControl1.setBtn(2);
					// Unlike the selector path, this does not derive rvwSelected from the stored
					// value.
					Global.switchSelected = Global.sysData.data[117];
					if(Global.switchSelected>1){
						showPage(rvwControl1);
					}else{
						showPage(vwControl1);
					}
					break;
				case 3://Configuration
					menuControl1.setBtn(3);
					showPage(configurationControl1);
					break;
				case 4://RVW PASSIVE
					Global.switchSelected = 3;	//reset temperature
					Global.rvwSelected = 0;
					menuControl1.setBtn(2);
					showPage(rvwControl1);
					break;
				case 5://RVW ACTIVE
					Global.switchSelected = 3; //reset temperature
					Global.rvwSelected = 1;
					menuControl1.setBtn(2);
					showPage(rvwControl1);
					break;
				case 6://RVW HYBRID
					Global.switchSelected = 3; //reset temperature
					Global.rvwSelected = 2;
					menuControl1.setBtn(2);
					showPage(rvwControl1);
					break;
			}
		}
		/// <summary>
		/// The RVW and VW pages both report a new switch value here and in VWControlClick. A value
		/// of 0 or 1 shows the VW page and anything higher shows the RVW page, so either page can
		/// hand over to the other.
		/// </summary>
		public void RVWControlClick(object sender, byte selected)
		{
			Global.switchSelected=selected;
			if(Global.switchSelected>1){
				showPage(rvwControl1);
			}else{
				showPage(vwControl1);
			}
		}
		public void VWControlClick(object sender, byte selected)
		{
			Global.switchSelected=selected;
            if (Global.switchSelected>1){
				showPage(rvwControl1);
			}else{
				showPage(vwControl1);
			}
		}
		
		public void HomeScrControlClick(object sender)
		{
			showPage(homeScr1Control1);
		}

		/// <summary>
		/// 0 returns to the first home screen page; any other value goes to the main page.
		/// </summary>
		public void HomeScr1ControlClick(object sender, int val)
		{
			if(val==0)
				showPage(homeScrControl1);
			else
				showPage(homeControl1);
		}

		public void VaporingRecordControlClick(object sender)
		{
		}

        /// <summary>
        /// Screens smaller than 1280 by 768 switch the form to AutoSize. Global.dpiRatio is 96
        /// divided by the screen's horizontal DPI and is set before the child controls are created;
        /// at 144 DPI it is about 0.667, and at 96 DPI it is exactly 1.
        /// </summary>
        public MainForm()
		{
			Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
			if(screenBounds.Width < 1280 || Screen.PrimaryScreen.Bounds.Height < 768)
			{
				this.AutoSize = true;
			}
			Graphics g = CreateGraphics();
			Global.dpiRatio = 96f/g.DpiX;
			g.Dispose();

			InitializeComponent();

			// Device loading waits for Shown, so it runs after the window and its pages exist.
			this.Shown += new System.EventHandler(this.MainForm_Shown);

			homeControl1.PageChangeClick += new HomeControlClickHandler(HomeControlClick);
			langSelectControl1.Parent = this;
			modelSelectControl1.Parent = this;
            modelSelectControl11.Parent = this;


			menuControl1.menuBtnClick += new MenuControlClickHandler(MenuControlClick);
			modelSelectControl1.ClickHandler += new ModelSelectControlClickHandler(ModelSelectControlClick);
			modelSelectControl11.ClickHandler += new ModelSelectControl1ClickHandler(ModelSelectControl1Click);
			rvwControl1.ClickHandler += new RVWControlClickHandler(RVWControlClick);
			vwControl1.ClickHandler += new VWControlClickHandler(VWControlClick);
			langSelectControl1.ClickHandler += new LangSelectControlClickHandler(LangSelectControlControlClick);
			versionControl1.ClickHandler += new VersionControlClickHandler(VersionControlClick);
			deviceControl1.ClickHandler += new DeviceControlClickHandler(DeviceControlClick);
			homeScrControl1.ClickHandler += new HomeScrControlClickHandler(HomeScrControlClick);
            homeScr1Control1.ClickHandler += new HomeScr1ControlClickHandler(HomeScr1ControlClick);
            
            // Hooks every control that exists after InitializeComponent; controls added later
            // would not close the overlays when clicked.
            AddMouseClickHandler(this);

			// showPage walks the pages in this order.
			list.Add(homeControl1);
			list.Add(vaporingRecordControl1);
			list.Add(rvwControl1);
			list.Add(vwControl1);
			list.Add(modeControl1);
			list.Add(homeScrControl1);
			list.Add(alarmSetControl1);
			list.Add(configurationControl1);
			list.Add(versionControl1);
			list.Add(deviceControl1);
            list.Add(passwordControl1);
            list.Add(saverControl1);
            list.Add(homeScr1Control1);
        }

		public void DeviceControlClick(object sender)
		{
			topControl1.updateWin();
		}
		public void VersionControlClick(object sender)
		{
			menuControl1.setLang();
		}
		public void LangSelectControlControlClick(object sender)
		{
			menuControl1.setLang();
		}

		/// <summary>
		/// Runs on the watcher's thread. It looks in the event for an embedded object, normally
		/// TargetInstance, whose InterfaceType is USB. Creation events load the device and deletion
		/// events unload it, while modification events are ignored.
		/// </summary>
		private void _watcher_EventArrived(object sender, EventArrivedEventArgs e)
		{
			bool interfaceTypeIsUSB = false;
			ManagementBaseObject mbo = null;
			foreach ( PropertyData pd in e.NewEvent.Properties)
			{
				mbo = pd.Value as ManagementBaseObject;
				if (mbo != null)
				{
					foreach (PropertyData prop in mbo.Properties)
					{
						// An InterfaceType with no value is not USB.
						if (prop.Name == "InterfaceType" && prop.Value != null && prop.Value.ToString() == "USB")
						{
							interfaceTypeIsUSB = true;
							break;
						}
					}
						
					if (interfaceTypeIsUSB)
					{
						if ( e.NewEvent.ClassPath.ClassName == "__InstanceCreationEvent") //USB Plugged in
						{
							MainForm.usbPlugged(this);
						}
						else if (e.NewEvent.ClassPath.ClassName == "__InstanceDeletionEvent") //USB Plugged out
						{
							MainForm.usbUnplugged(this);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread, so the start-up device check in usbPlugged runs directly without
		/// Invoke.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			updateWin();
			usbPlugged(this);
			if(Global.sysData.safeMode)
			{
				Global.ShowMsg(Properties.Resources.ResourceManager.GetString("msg_safe_mode"));
			}
			// A watcher failure is only logged; the device was still checked once at start-up
			// above.
			try{
				WqlEventQuery q = new WqlEventQuery();
				// __InstanceOperationEvent covers creation, deletion and modification of
				// Win32_DiskDrive instances, polled once per second.
				q.EventClassName = "__InstanceOperationEvent";
				q.WithinInterval = new TimeSpan(0,0,1);
				q.Condition = @"TargetInstance ISA 'Win32_DiskDrive'";
				_watcher = new ManagementEventWatcher(q);
				_watcher.EventArrived += new EventArrivedEventHandler(_watcher_EventArrived);
				_watcher.Start();
			}catch(Exception f){
				Console.WriteLine(f.Message);
			}
		}
        /// <summary>
        /// The top bar is always refreshed, but pages only when visible, because showPage refreshes
        /// each page as it appears.
        /// </summary>
        public void updateWin()
		{
			topControl1.updateWin();
			if(homeControl1.Visible)
				homeControl1.updateWin();
			if(vaporingRecordControl1.Visible)
				vaporingRecordControl1.updateWin();
			if(rvwControl1.Visible)
				rvwControl1.updateWin();
			if(vwControl1.Visible)
				vwControl1.updateWin();
			if(modeControl1.Visible)
				modeControl1.updateWin();
			if(homeScrControl1.Visible)
				homeScrControl1.updateWin();
			if(alarmSetControl1.Visible)
				alarmSetControl1.updateWin();
			if(configurationControl1.Visible)
				configurationControl1.updateWin();
			if(versionControl1.Visible)
				versionControl1.updateWin();
			if(deviceControl1.Visible)
				deviceControl1.updateWin();
            if (passwordControl1.Visible)
                passwordControl1.updateWin();
            if (saverControl1.Visible)
                saverControl1.updateWin();
            if (homeScr1Control1.Visible)
                homeScr1Control1.updateWin();
        }

		/// <summary>
		/// A Windows shutdown closes without asking. Otherwise the exit dialog decides: Yes closes
		/// after stopping the watcher and the device, and No cancels the close and minimizes the
		/// window.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if(e.CloseReason == CloseReason.WindowsShutDown)
            {
				return;
            }
			ExitForm exitDialog = new ExitForm();
			switch(exitDialog.ShowDialog())
			{
				case DialogResult.Yes:
					e.Cancel = false;
					if(_watcher != null) _watcher.Stop();	//Stop watching plugin
					Global.scsi.CloseDev();	//Stop polling device thread
					break;
				case DialogResult.No:
					e.Cancel = true;
					this.WindowState=FormWindowState.Minimized;
					this.Show();
					break;
			}
			exitDialog.Dispose();
		}
		
		/// <summary>
		/// Attaches MainForm_Click to c and, recursively, to every control below it.
		/// </summary>
		private void AddMouseClickHandler(Control c)
		{
			c.MouseClick += new MouseEventHandler(MainForm_Click);
			if(c.Controls.Count > 0)
			{
				foreach(Control cc in c.Controls)
				{
					AddMouseClickHandler(cc);
				}
			}
		}
		/// <summary>
		/// Any click acts as an outside click for the selector overlays. Each open overlay is
		/// hidden unless the sender is the overlay itself, Global.checkControl matches the sender
		/// against it, or the menu's btnCheck matches the sender to its opening button. Closing a
		/// mode selector also restores the menu buttons, and visible pages with dialogs get
		/// CloseDialog with the sender.
		/// </summary>
		private void MainForm_Click(object sender, EventArgs e)
		{
			if(langSelectControl1.Visible && sender != langSelectControl1 
			   && !Global.checkControl(langSelectControl1, sender)
				&& !menuControl1.btnCheck(sender, (int)CTLINDEX.LANGSELECTBTN))
			{
				langSelectControl1.Visible = false;
			}
			if(modelSelectControl1.Visible && sender != modelSelectControl1
				&& !Global.checkControl(modelSelectControl1, sender)
				&& !menuControl1.btnCheck(sender, (int)CTLINDEX.MODELSELECTBTN))
			{
				modelSelectControl1.Visible = false;
				menuControl1.restoreBtn();
			}

            if (modelSelectControl11.Visible && sender != modelSelectControl11
                && !Global.checkControl(modelSelectControl11, sender)
                && !menuControl1.btnCheck(sender, (int)CTLINDEX.MODELSELECTBTN))
            {
                modelSelectControl11.Visible = false;
                menuControl1.restoreBtn();
            }

            if (vaporingRecordControl1.Visible)
                vaporingRecordControl1.CloseDialog(sender);
			if(rvwControl1.Visible)
				rvwControl1.CloseDialog(sender);
			if(configurationControl1.Visible)
				configurationControl1.CloseDialog(sender);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码

        /// <summary>
        /// These delegate types let the USB handlers re-invoke themselves on the form's thread.
        /// </summary>
        delegate void usbPluggedCallback(Form f);
        delegate void usbUnpluggedCallback(Form f);
        /// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.modelSelectControl1 = new CalvoRix.ModelSelectControl();
            this.modelSelectControl11 = new CalvoRix.ModelSelectControl1();
            this.langSelectControl1 = new CalvoRix.LangSelectControl();
            this.menuControl1 = new CalvoRix.MenuControl();
            this.topControl1 = new CalvoRix.TopControl();
            this.bottomControl1 = new CalvoRix.BottomControl();
            this.homeControl1 = new CalvoRix.HomeControl();
            this.vaporingRecordControl1 = new CalvoRix.VaporingRecordControl();
            this.rvwControl1 = new CalvoRix.RVWControl();
            this.vwControl1 = new CalvoRix.VWControl();
            this.modeControl1 = new CalvoRix.ModeControl();
            this.homeScrControl1 = new CalvoRix.HomeScrControl();
            this.alarmSetControl1 = new CalvoRix.AlarmSetControl();
            this.configurationControl1 = new CalvoRix.ConfigurationControl();
            this.versionControl1 = new CalvoRix.VersionControl();
            this.deviceControl1 = new CalvoRix.DeviceControl();
            this.saverControl1 = new CalvoRix.SaverControl();
            this.passwordControl1 = new CalvoRix.PasswordControl();
            this.homeScr1Control1 = new CalvoRix.HomeScr1Control();
            this.SuspendLayout();
            // 
            // modelSelectControl1
            // 
            resources.ApplyResources(this.modelSelectControl1, "modelSelectControl1");
            this.modelSelectControl1.Name = "modelSelectControl1";
            // 
            // modelSelectControl11
            // 
            resources.ApplyResources(this.modelSelectControl11, "modelSelectControl11");
            this.modelSelectControl11.Name = "modelSelectControl11";
            // 
            // langSelectControl1
            // 
            this.langSelectControl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.langSelectControl1, "langSelectControl1");
            this.langSelectControl1.Name = "langSelectControl1";
            // 
            // menuControl1
            // 
            this.menuControl1.BackgroundImage = global::CalvoRix.Properties.Resources.menu;
            resources.ApplyResources(this.menuControl1, "menuControl1");
            this.menuControl1.Name = "menuControl1";
            // 
            // topControl1
            // 
            this.topControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            resources.ApplyResources(this.topControl1, "topControl1");
            this.topControl1.Name = "topControl1";
            // 
            // bottomControl1
            // 
            this.bottomControl1.BackgroundImage = global::CalvoRix.Properties.Resources.bottomMenu;
            resources.ApplyResources(this.bottomControl1, "bottomControl1");
            this.bottomControl1.Name = "bottomControl1";
            // 
            // homeControl1
            // 
            this.homeControl1.BackgroundImage = global::CalvoRix.Properties.Resources.mainMenu;
            resources.ApplyResources(this.homeControl1, "homeControl1");
            this.homeControl1.Name = "homeControl1";
            // 
            // vaporingRecordControl1
            // 
            resources.ApplyResources(this.vaporingRecordControl1, "vaporingRecordControl1");
            this.vaporingRecordControl1.Name = "vaporingRecordControl1";
            // 
            // rvwControl1
            // 
            resources.ApplyResources(this.rvwControl1, "rvwControl1");
            this.rvwControl1.Name = "rvwControl1";
            // 
            // vwControl1
            // 
            resources.ApplyResources(this.vwControl1, "vwControl1");
            this.vwControl1.Name = "vwControl1";
            // 
            // modeControl1
            // 
            resources.ApplyResources(this.modeControl1, "modeControl1");
            this.modeControl1.Name = "modeControl1";
            // 
            // homeScrControl1
            // 
            resources.ApplyResources(this.homeScrControl1, "homeScrControl1");
            this.homeScrControl1.Name = "homeScrControl1";
            // 
            // alarmSetControl1
            // 
            resources.ApplyResources(this.alarmSetControl1, "alarmSetControl1");
            this.alarmSetControl1.Name = "alarmSetControl1";
            // 
            // configurationControl1
            // 
            resources.ApplyResources(this.configurationControl1, "configurationControl1");
            this.configurationControl1.Name = "configurationControl1";
            // 
            // versionControl1
            // 
            this.versionControl1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.versionControl1, "versionControl1");
            this.versionControl1.Name = "versionControl1";
            // 
            // deviceControl1
            // 
            resources.ApplyResources(this.deviceControl1, "deviceControl1");
            this.deviceControl1.Name = "deviceControl1";
            // 
            // saverControl1
            // 
            resources.ApplyResources(this.saverControl1, "saverControl1");
            this.saverControl1.Name = "saverControl1";
            // 
            // passwordControl1
            // 
            resources.ApplyResources(this.passwordControl1, "passwordControl1");
            this.passwordControl1.Name = "passwordControl1";
            // 
            // homeScr1Control1
            // 
            resources.ApplyResources(this.homeScr1Control1, "homeScr1Control1");
            this.homeScr1Control1.Name = "homeScr1Control1";
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.modelSelectControl1);
            this.Controls.Add(this.modelSelectControl11);
            this.Controls.Add(this.langSelectControl1);
            this.Controls.Add(this.menuControl1);
            this.Controls.Add(this.topControl1);
            this.Controls.Add(this.bottomControl1);
            this.Controls.Add(this.homeControl1);
            this.Controls.Add(this.vaporingRecordControl1);
            this.Controls.Add(this.rvwControl1);
            this.Controls.Add(this.vwControl1);
            this.Controls.Add(this.modeControl1);
            this.Controls.Add(this.homeScrControl1);
            this.Controls.Add(this.alarmSetControl1);
            this.Controls.Add(this.configurationControl1);
            this.Controls.Add(this.versionControl1);
            this.Controls.Add(this.deviceControl1);
            this.Controls.Add(this.saverControl1);
            this.Controls.Add(this.passwordControl1);
            this.Controls.Add(this.homeScr1Control1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
