/*
 * Declares the callback signatures for click and selection notifications. Each receives the
 * sending object, and some also carry one byte, int or string value.
 */
namespace CalvoRix
{
        public delegate void DeviceControlClickHandler(object sender);
        /// <summary>
        /// The selection arrives as a byte, so a handler only ever sees values from 0 to 255.
        /// </summary>
        public delegate void RVWControlClickHandler(object sender, byte selected);
        public delegate void HomeControlClickHandler(object sender, byte page);
        public delegate void HomeScrControlClickHandler(object sender);
        public delegate void HomeScr1ControlClickHandler(object sender, int val);
        public delegate void ModelSelectControlClickHandler(object sender, int selected);
        /// <summary>
        /// This has the same signature as the delegates on either side, but C# still treats them as
        /// distinct types. A method can bind to any of them, yet an instance of one cannot be
        /// assigned to another without wrapping.
        /// </summary>
        public delegate void ModelSelectControl1ClickHandler(object sender, int selected);
        public delegate void MenuControlClickHandler(object sender, int selected);
        /// <summary>
        /// Here the selection is a string rather than a number.
        /// </summary>
        public delegate void RVWSelectControlClickHandler(object sender, string selected);
        public delegate void DeviceSelectControlClickHandler(object sender);
        public delegate void VWControlClickHandler(object sender, byte selected);
        public delegate void CircularSliderControlClickHandler(object sender, int val);
        public delegate void CalendarControlSelectedCallBack(object sender);
        public delegate void VaporingRecordControlClickHandler(object sender);
        public delegate void LangSelectControlClickHandler(object sender);
        public delegate void LangSelectFormClickHandler(object sender);
        public delegate void VersionControlClickHandler(object sender);
        public delegate void UpgradeControlClickHandler(object sneder);
        public delegate void DatePickerControlClickHandler(object sender, string txt);
        public delegate void UserInfoControlClickHandler(object sender);
        public delegate void UserInfoEditControlClickHandler(object sender);
    }
