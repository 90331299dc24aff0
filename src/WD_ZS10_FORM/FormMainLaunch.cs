/*
 * Main launcher window: a menu strip with File, Option and Help drop-downs, and beneath it a flow
 * panel of eight buttons. Every menu item is built by MenuItem, which gives the item the same
 * string as Text and as Name. The captions built here are therefore the field names themselves.
 * MainMenuStrip is set to the strip so the form treats it as its main menu.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WD_ZS10_FORM
{
    public partial class FormMainLaunch : Form
    {
        public MenuStrip MenuStripMain;
        public ToolStripMenuItem FileToolStripMenuItem;
        public ToolStripMenuItem FileExitToolStripMenuItem;
        public ToolStripMenuItem OptionToolStripMenuItem;
        public ToolStripMenuItem OptionLanguageToolStripMenuItem;
        public ToolStripMenuItem OptionServiceToolStripMenuItem;
        public ToolStripMenuItem OptionCountryToolStripMenuItem;
        public ToolStripMenuItem HelpToolStripMenuItem;
        public ToolStripMenuItem HelpHelpToolStripMenuItem;
        public ToolStripMenuItem HelpVersionToolStripMenuItem;
        public Button BtnSystemSet;
        public Button BtnTerminalSet;
        public Button BtnLogDisplay;
        public Button BtnConnectConfirm;
        public Button BtnRadioOtap;
        public Button BtnFirmUpdate;
        public Button BtnTestMode;
        public Button BtnExit;

        public FormMainLaunch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Children are created before their parent because they are passed in as its drop-down
        /// items. For a leaf item the params array is empty, so AddRange adds nothing.
        /// </summary>
        private static ToolStripMenuItem MenuItem(string name, params ToolStripItem[] dropDownItems)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(name);
            item.Name = name;
            item.DropDownItems.AddRange(dropDownItems);
            return item;
        }

        private void InitializeComponent()
        {
            FileExitToolStripMenuItem = MenuItem(nameof(FileExitToolStripMenuItem));
            FileToolStripMenuItem = MenuItem(nameof(FileToolStripMenuItem), FileExitToolStripMenuItem);
            OptionLanguageToolStripMenuItem = MenuItem(nameof(OptionLanguageToolStripMenuItem));
            OptionServiceToolStripMenuItem = MenuItem(nameof(OptionServiceToolStripMenuItem));
            OptionCountryToolStripMenuItem = MenuItem(nameof(OptionCountryToolStripMenuItem));
            OptionToolStripMenuItem = MenuItem(nameof(OptionToolStripMenuItem),
                OptionLanguageToolStripMenuItem, OptionServiceToolStripMenuItem, OptionCountryToolStripMenuItem);
            HelpHelpToolStripMenuItem = MenuItem(nameof(HelpHelpToolStripMenuItem));
            HelpVersionToolStripMenuItem = MenuItem(nameof(HelpVersionToolStripMenuItem));
            HelpToolStripMenuItem = MenuItem(nameof(HelpToolStripMenuItem),
                HelpHelpToolStripMenuItem, HelpVersionToolStripMenuItem);
            MenuStripMain = new MenuStrip();
            MenuStripMain.Name = nameof(MenuStripMain);
            MenuStripMain.Items.AddRange(new ToolStripItem[] { FileToolStripMenuItem, OptionToolStripMenuItem, HelpToolStripMenuItem });

            BtnSystemSet = FormControls.Create<Button>(nameof(BtnSystemSet));
            BtnTerminalSet = FormControls.Create<Button>(nameof(BtnTerminalSet));
            BtnLogDisplay = FormControls.Create<Button>(nameof(BtnLogDisplay));
            BtnConnectConfirm = FormControls.Create<Button>(nameof(BtnConnectConfirm));
            BtnRadioOtap = FormControls.Create<Button>(nameof(BtnRadioOtap));
            BtnFirmUpdate = FormControls.Create<Button>(nameof(BtnFirmUpdate));
            BtnTestMode = FormControls.Create<Button>(nameof(BtnTestMode));
            BtnExit = FormControls.Create<Button>(nameof(BtnExit));

            // The fill panel is added before the menu strip, so the strip docks first at the top.
            Controls.Add(FormControls.Flow(
                BtnSystemSet, BtnTerminalSet, BtnLogDisplay, BtnConnectConfirm, BtnRadioOtap, BtnFirmUpdate,
                BtnTestMode, BtnExit));
            Controls.Add(MenuStripMain);
            MainMenuStrip = MenuStripMain;
            Name = nameof(FormMainLaunch);
            Text = nameof(FormMainLaunch);
            ClientSize = new Size(820, 200);
        }
    }
}
