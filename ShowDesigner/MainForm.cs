/*
 * Sets up the designer's main ribbon window. The constructor builds the designer controls, hooks
 * form, splash and background-build events, and restores saved preferences: the light-control
 * switch, the system colour list and the quick-access toolbar layout. It fills the pixel-effects
 * ribbon bar from the effect catalogue, opens the network configuration with an encrypted token,
 * and loads the settings tab and version label. It then starts an asynchronous version check whose
 * result is marshalled back onto the UI thread to show an alert. The versionChecker field is the
 * state shared between that continuation and the alert's click handler, which opens the upgrade
 * page only after its address passes a prefix check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

using System.Security;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using LorvoDex.Protocols;
using LorvoDex.RGB;
using LorvoDex.Show;
using LorvoDex.Show.PixelEffects;
using LorvoDex.ShowDesigner;

namespace LorvoDex.Designer
{
    public partial class MainForm : RibbonForm
    {
        List<string> MRUlist;
        /// <summary>
        /// Created in the constructor, which subscribes splashScreenFinished to its SplashFinished
        /// event; nothing else in the constructor shows or closes it.
        /// </summary>
        private SplashScreen splashScreen;
        /// <summary>
        /// Assigned once in the constructor and then read from two places: the task continuation
        /// that decides whether to raise the alert, and the alert's click handler. The handler is
        /// attached only after this field is set, so it never sees it unassigned.
        /// </summary>
        private Generic.VersionChecker versionChecker;

        /// <summary>
        /// These values match the Win32 device-change notification constants: the WM_DEVICECHANGE
        /// message, the arrival and removal-complete events carried in its wParam, and the volume
        /// and port device types found in the broadcast header.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 0x00000002;
        private const int DBT_DEVTYP_PORT = 0x00000003;

        /// <summary>
        /// Declared static, so one reference is shared by every MainForm instance rather than held
        /// per window.
        /// </summary>
        private static LipSyncGlobalForm lipSyncGlobalForm;

        /// <summary>
        /// Designer-created ribbon, tab, panel and status-bar items follow; they are null until
        /// InitializeComponent assigns them. The constructor reconfigures only a few of them
        /// afterwards.
        /// </summary>
        private RibbonControl ribbonControl1;
        private RibbonPanel ribbonPanel1;
        private RibbonBar ribbonBar2;
        private ButtonItem rbnSelectionMode;
        private ButtonItem rbnInsertMode;
        private ButtonItem rbnEraseMode;
        private RibbonBar ribbonBar1;
        private ButtonItem rbnPlay;
        private ButtonItem rbnPlayTopScreen;
        private ButtonItem rbnPlayBottomScreen;
        private ButtonItem rbnStop;
        private RibbonPanel ribbonPanel2;
        private ApplicationButton applicationButton1;
        private ItemContainer itemContainer1;
        private ItemContainer itemContainer2;
        private LabelItem labelItem8;
        private ButtonItem buttonItem8;
        private ButtonItem buttonItem9;
        private ButtonItem buttonItem10;
        private ButtonItem buttonItem11;
        private RibbonTabItem ribbonTabItem1;
        private RibbonTabItem rtiEdit;
        private ButtonItem buttonItem1;
        private QatCustomizeItem qatCustomizeItem1;
        private StyleManager styleManager1;
        private RibbonBar ribbonBar3;
        private ButtonItem rbnOn;
        private ButtonItem rbnFadeUp;
        private ButtonItem rbnFadeDown;
        private ButtonItem rbnFlicker;
        private ButtonItem rbnTwinkle;
        private ButtonItem rbnSparkle;
        private RibbonBar ribbonBar5;
        private ButtonItem rbnShuffleLeft;
        private ButtonItem rbnShuffleRight;
        private ButtonItem rbnIncreaseDuration;
        private ButtonItem rdbReduceDuration;
        private RibbonBar ribbonBar4;
        /// <summary>
        /// Combo of colour names whose items are replaced in the constructor from the
        /// comma-separated SystemColours setting, with a four-colour fallback.
        /// </summary>
        private ComboBoxItem rcbSystemColours;
        private SuperTabControl superTabControl1;
        private ButtonItem bnSave;
        private ButtonItem buttonItem6;
        private ButtonItem bnClose;
        private ButtonItem buttonItem16;
        private SuperTabControlPanel superTabControlPanel3;
        private SuperTabControlPanel superTabControlPanel4;
        private SuperTabItem superTabItem4;
        private SuperTabControlPanel superTabControlPanel5;
        private SuperTabItem superTabItem5;
        private SuperTabControlPanel superTabControlPanel1;
        private ItemPanel recentDocsItemPane;
        private LabelX labelX1;
        private SuperTabItem superTabItem1;
        private SuperTabControlPanel superTabControlPanel6;
        private ItemPanel itemPanel2;
        private ButtonItem buttonItem17;
        private ButtonItem buttonItem18;
        private LabelX labelX2;
        private SuperTabItem superTabItem6;
        private SuperTabControlPanel superTabControlPanel2;
        private ItemPanel itemPanel1;
        private ButtonItem buttonItem67;
        private ButtonItem buttonItem72;
        private LabelX labelX3;
        private SuperTabItem superTabItem2;
        private SuperTabControlPanel superTabControlPanel7;
        private SuperTabItem superTabItem7;
        private SuperTabControlPanel superTabControlPanel10;
        private SuperTabItem stiExport;
        private SuperTabControlPanel superTabControlPanel9;
        private SuperTabItem superTabItem3;
        private SuperTabControlPanel superTabControlPanel8;
        private SuperTabItem superTabItem8;
        private ButtonItem bnVisualisationFile;
        private ButtonItem bnProperties;
        private ButtonItem bnConfigEditor;
        private SuperTabControlPanel superTabControlPanel12;
        private SuperTabItem superTabItem11;
        private LabelX labelX6;
        private ButtonItem bnSaveAs;
        private PanelEx panelEx4;
        private ItemPanel itemPanel9;
        private ButtonItem buttonItem38;
        private LabelX labelX10;
        private PanelEx panelEx3;
        private ItemPanel itemPanel7;
        private ButtonItem buttonItem33;
        private ButtonItem buttonItem35;
        private ButtonItem buttonItem36;
        private ButtonItem buttonItem37;
        private LabelX labelX9;
        private PanelEx panelEx1;
        private ItemPanel itemPanel6;
        private ButtonItem buttonItem32;
        private ButtonItem buttonItem31;
        private LabelX labelX7;
        private PanelEx panelEx2;
        private ItemPanel itemPanel8;
        private ButtonItem buttonItem28;
        private ButtonItem buttonItem30;
        private LabelX labelX8;
        private ItemPanel itemPanel10;
        private ButtonItem buttonItem43;
        private ButtonItem buttonItem44;
        private ButtonItem buttonItem45;
        private ButtonItem buttonItem46;
        private ButtonItem buttonItem47;
        private ButtonItem buttonItem39;
        private ButtonItem buttonItem40;
        private ButtonItem buttonItem41;
        private ButtonItem buttonItem42;
        private PanelEx panelEx6;
        private ItemPanel pnlFavoriteShows;
        private LabelX labelX11;
        private PanelEx panelEx5;
        private ItemPanel pnlRecentFiles;
        private LabelX labelX5;
        private ButtonItem bnImport;
        private RibbonBar ribbonBar7;
        private ButtonItem rbnCut;
        private ButtonItem rbnCopy;
        private RibbonBar ribbonBar13;
        /// <summary>
        /// Its Value is restored from the ControlLights setting during construction.
        /// </summary>
        private SwitchButtonItem rswControlLights;
        private RibbonPanel ribbonPanel4;
        private RibbonTabItem ribbonTabItem4;
        private RibbonBar rbLayoutTopScreen;
        private ItemContainer itemContainer10;
        private ButtonItem buttonItem60;
        private ButtonItem buttonItem65;
        private ItemContainer itemContainer9;
        private ButtonItem buttonItem62;
        private ButtonItem buttonItem61;
        private ItemContainer itemContainer8;
        private RibbonBar ribbonBar14;
        private ItemContainer itemContainer11;
        private ButtonItem buttonItem63;
        private ButtonItem buttonItem64;
        private ItemContainer itemContainer12;
        private ButtonItem buttonItem66;
        private RibbonBar ribbonBar6;
        private ButtonItem bnUndo;
        private ButtonItem bnRedo;
        private ItemContainer itemContainer13;
        private RibbonBar ribbonBar9;
        private ItemContainer itemContainer5;
        private CheckBoxItem rcbSelectByGridCell;
        private CheckBoxItem rcbShowTimeline;
        private RibbonBar ribbonBar8;
        private ItemContainer itemContainer15;
        private ItemContainer itemContainer14;
        private ButtonItem bnClear;
        private ButtonItem bnProps;
        private ButtonItem rcbShowBottomWaveform;
        private ButtonItem rcbShowTopWaveform;
        private RibbonBar ribbonBar15;
        private ButtonItem buttonItem56;
        private ButtonItem btiVisualisation;
        private ButtonItem bnBrightness25;
        private ButtonItem bnBrightness50;
        private ButtonItem bnBrightness75;
        private ButtonItem rbnPaste;
        /// <summary>
        /// Also used at runtime to attach a tooltip to each pixel-effect button the constructor
        /// creates.
        /// </summary>
        private SuperTooltip superTooltip1;
        private ButtonItem rbnRS485DeviceManager;
        private ItemContainer itemContainer7;
        private ButtonItem rbnPlayFrom;
        private ButtonItem rbnPlayTo;
        private ButtonItem rbnShowBuilder;
        private CheckBoxItem rcbUseRightClick;
        private ItemPanel itemPanel4;
        private LabelItem labelItem1;
        private ButtonItem buttonItem50;
        private ItemPanel itemPanel12;
        private RibbonPanel ribbonPanel5;
        /// <summary>
        /// Emptied and refilled with one generated button per pixel effect during construction, so
        /// designer-placed items here do not survive.
        /// </summary>
        private RibbonBar rbPixelEffects;
        private RibbonTabItem rtPixelEffectsTab;
        private LabelItem labelItem4;
        private DevComponents.DotNetBar.Bar bar1;
        private ItemContainer icStatusBarBuildingEvents;
        private LabelItem labelItem7;
        /// <summary>
        /// Handed to BackgroundBuilder, which reports build progress through it.
        /// </summary>
        private ProgressBarItem pbBuildingEvents;
        private RibbonBar ribbonBar11;
        private ItemContainer itemContainer19;
        private ButtonItem rcbAlignLeft;
        private ButtonItem rcbAlignRight;
        private ItemContainer itemContainer20;
        private ButtonItem rcbMatchDuration;
        private ButtonItem rcbAlignBeat;
        private RibbonBar ribbonBar17;
        private ButtonItem bnAddPixelItem;
        private ButtonItem bnAddDisplayItem;
        private ButtonItem bnAddSegment;
        private ButtonItem bnDeleteItem;
        private ButtonItem bnAddAuxRow;
        private ButtonItem buttonItem58;
        private ButtonItem bnReorder;
        private RibbonBar ribbonBar20;
        private ButtonItem bnFrameAnimation;
        private ButtonItem bnPattern;
        private ButtonItem bnAnimatedImage;
        private RibbonBar ribbonBar19;
        private ButtonItem bnCycle;
        private RibbonBar ribbonBar18;
        private ButtonItem bnSweep;
        private ButtonItem bnTransition;
        private RibbonBar ribbonBar21;
        private ButtonItem bnAddAuxEvent;
        /// <summary>
        /// Its text holds a "&lt;bullet&gt;" marker that the constructor replaces with a square
        /// character.
        /// </summary>
        private LabelX lbExportShowPlayer;
        private ButtonX bnExportShowPlayer;
        private DevComponents.DotNetBar.Controls.Line line1;
        private LabelX labelX12;
        private ButtonX bnExportSDCard;
        private DevComponents.DotNetBar.Controls.Line line3;
        private ButtonItem buttonItem26;
        private RibbonPanel ribbonPanel6;
        private RibbonBar ribbonBar22;
        private ButtonItem buttonItem19;
        private ButtonItem buttonItem21;
        private ButtonItem buttonItem20;
        private ButtonItem buttonItem22;
        private ButtonItem buttonItem23;
        private ButtonItem buttonItem24;
        private CheckBoxItem cbBuildBeforePlay;
        /// <summary>
        /// Removed from the ribbon in the constructor, so this tab is never shown even though the
        /// field still refers to it.
        /// </summary>
        private RibbonTabItem rtiDevelopment;
        private ButtonItem buttonItem5;
        private ButtonItem buttonItem14;
        private RibbonBar ribbonBar16;
        private ItemContainer itemContainer17;
        private ButtonItem rcbCascade;
        private ButtonItem rcbArrangeIcons;
        private ItemContainer itemContainer18;
        private ButtonItem rcbTileHoriz;
        private ButtonItem rcbTileVertical;
        private RibbonBar ribbonBar10;
        private ButtonItem buttonItem55;
        private ButtonItem rcbShowBeatWindow;
        private ItemContainer itemContainer16;
        private ButtonItem buttonItem57;
        private ButtonItem buttonItem69;
        private ButtonItem bnClearBeatsSelection;
        private ItemContainer itemContainer6;
        private CheckBoxItem rcbShowBeats;
        private SuperTabControlPanel superTabControlPanel13;
        private PanelEx panelEx8;
        private LabelX labelX13;
        private SuperTabItem superTabItem10;
        private SuperTabItem superTabItem9;
        private NumericUpDown nudMaxRows;
        private NumericUpDown nBotGridRowHeight;
        private NumericUpDown nTopGridRowHeight;
        private ButtonX bnSaveSettings;
        private LabelX labelX15;
        private LabelX labelX14;
        private LabelX labelX4;
        private LabelX labelX16;
        private ItemPanel itemPanel3;
        private LabelItem labelItem9;
        private LabelItem labelItem11;
        /// <summary>
        /// Filled with the running assembly's version number at startup.
        /// </summary>
        private LabelItem lblVersion;
        private LabelItem labelItem13;
        private LabelItem labelItem10;
        private LabelItem labelItem14;
        private LabelItem labelItem3;
        private LabelItem lbLicenceType;
        private LabelItem lbLicencedTo;
        private LabelItem lbLicenceExpiry;
        private ButtonItem buttonItem81;
        private ButtonItem buttonItem80;
        private ButtonItem buttonItem2;
        private ButtonItem buttonItem3;
        private LabelItem lbStatusLicenceType;
        private LabelItem lbStatusLicencedTo;
        private RibbonBar ribbonBar12;
        private ButtonItem bnRebuildSelection;
        private ButtonItem bnRebuildAll;
        private ButtonItem bnLicenceManager;
        private ButtonItem rbnPause;
        private ButtonItem buttonItem7;
        private ButtonItem bnLipSync;
        private ButtonItem bnQuickAddDisplayItem;
        private ButtonItem buttonItem15;
        private ButtonItem buttonItem25;
        private ButtonItem buttonItem27;
        private ButtonItem buttonItem29;
        private ButtonItem bnAddTalkingFace;
        private ButtonItem buttonItem34;
        private ButtonItem buttonItem48;
        private ButtonItem buttonItem49;
        private ButtonItem buttonItem52;
        private ButtonItem buttonItem53;
        private ButtonItem buttonItem70;
        private ButtonItem buttonItem71;
        private ButtonItem buttonItem73;
        private ButtonItem buttonItem74;
        private ButtonItem buttonItem76;
        private ButtonItem buttonItem85;
        private ButtonItem buttonItem87;
        private ButtonItem buttonItem88;
        private ButtonItem buttonItem89;
        private ButtonItem buttonItem4;
        private ButtonItem buttonItem90;
        private ButtonItem buttonItem91;
        private ButtonItem buttonItem12;
        private ButtonX bnExportDirect;
        private LabelX labelX17;
        private ButtonItem bnDirectDownload;
        private ButtonItem biAddOnAtBeats;
        private ButtonItem biAddFadeAtBeats;
        private RibbonBar ribbonBar23;
        private ButtonItem bnLipSyncSettings;
        private ButtonItem buttonItem92;
        private RibbonBar ribbonBar24;
        private ButtonItem bnGlobalRecolour;
        private LabelItem labelItem12;
        private ButtonItem buttonItem79;
        private ButtonItem buttonItem59;
        private ButtonItem buttonItem54;
        private ButtonItem buttonItem77;
        private ButtonItem buttonItem13;
        private ButtonItem buttonItem78;
        private ButtonItem buttonItem68;
        private ButtonItem buttonItem75;
        private ButtonItem buttonItem51;
        private ButtonItem buttonItem93;
        private LabelItem labelItem5;
        private ButtonItem buttonItem86;
        private ButtonItem buttonItem82;
        private LabelItem labelItem6;
        private ButtonItem buttonItem83;
        private ButtonItem buttonItem84;
        private ButtonItem rbnVisitForum;
        private ButtonItem rbnTutorialVideos;
        private ItemContainer itemContainer3;
        private ButtonItem buttonItem94;
        private ButtonItem btiUnlockBeats;
        private ButtonItem btiLockBeats;
        private RibbonBar ribbonBar25;
        private ButtonItem buttonItem95;
        private ButtonItem buttonItem96;
        private ButtonItem btiReview;
        private ButtonItem buttonItem97;
        private RibbonBar ribbonBar26;
        private ItemContainer itemContainer4;
        private ComboBoxItem cbiTheme;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbHighPerformanceMode;
        private RibbonBar ribbonBar27;
        private ItemContainer itemContainer21;
        private ItemContainer itemContainer22;
        private LabelItem labelItem2;
        private ComboBoxItem cbiTestLayouts;
        private ItemContainer itemContainer23;
        private LabelItem labelItem15;
        private ComboBoxItem cbiTestDefinitions;
        private ButtonItem buttonItem98;
        private ComboBoxItem cbiTyestDefinitions;
        private ButtonItem bnMorseCode;

        public MainForm()
        {
            // Must run first, because every later step in the constructor dereferences designer
            // fields that stay null until this call assigns them.
            InitializeComponent();

            // This is a static switch on MessageBoxEx, so it turns off the glass style for every
            // MessageBoxEx the application shows, not just those raised by this form.
            MessageBoxEx.EnableGlass = false;
            this.splashScreen = new SplashScreen();
            this.splashScreen.SplashFinished += splashScreenFinished;

            // The MDI child activation and form closing handlers are attached here, before any
            // child window or close request can occur.
            this.MdiChildActivate += new System.EventHandler(MainForm_MdiChildActivate);

            this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);



            // Taking the tab out of the ribbon's item collection hides it from users. This is why
            // the first visible tab is selected explicitly later on.
            ribbonControl1.Items.Remove(rtiDevelopment);




            OpenMRUList();
            RefreshLicenceInfo();

            // Builds a three-field comma-separated string: an identifier, today's day of the year
            // as a decimal number, and a fixed third field. The string is encrypted with Encrypt
            // and passed to Manager.OpenNetworkConfig together with true. Because the day of year
            // is part of the plain text, the encrypted input changes from day to day; it is 1 on
            // January 1 and 365 or 366 on December 31.
            Manager.OpenNetworkConfig(Encrypt("00000000-0000-0000-0000-000000000000," + DateTime.Now.DayOfYear.ToString() + ",SPARE", "ENCRYPTION_KEY_PLACEHOLDER"), true);

            rswControlLights.Value = LorvoDex.Designer.Properties.Settings.Default.ControlLights;

            rcbSystemColours.Items.Clear();
            // RemoveEmptyEntries drops blanks made by doubled or trailing commas, so a setting of
            // "White,,Red," yields exactly two entries, White and Red, and an empty setting yields
            // none.
            string[] coloursFromConfig = LorvoDex.Designer.Properties.Settings.Default.SystemColours.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (coloursFromConfig.Length > 0)
            {
                rcbSystemColours.Items.AddRange(coloursFromConfig);
            }
            else
            {
                // Fallback used only when the setting produced no names, so the combo is never
                // left empty.
                rcbSystemColours.Items.Add("White");
                rcbSystemColours.Items.Add("Red");
                rcbSystemColours.Items.Add("Green");
                rcbSystemColours.Items.Add("Blue");
            }
            // By this point the combo always holds at least one item, either from settings or from
            // the four defaults, so index 0 is always valid.
            rcbSystemColours.SelectedIndex = 0;


            if (!string.IsNullOrEmpty(LorvoDex.Designer.Properties.Settings.Default.RibbonQuickAccessToolbar))
            {
                // A stored layout string that the ribbon rejects throws here and is silently
                // ignored. The quick-access toolbar then keeps its designer layout instead of
                // stopping startup.
                try
                {
                    ribbonControl1.QatLayout = LorvoDex.Designer.Properties.Settings.Default.RibbonQuickAccessToolbar;
                }
                catch { }
            }

            // Cleared first, so the bar holds exactly one button per entry returned by
            // GetPixelEffectsInfo, in that order.
            this.rbPixelEffects.Items.Clear();
            foreach (var pixelEffectInfo in PixelUtilities.GetPixelEffectsInfo())
            {
                ButtonItem button = new ButtonItem();
                button.Text = pixelEffectInfo.DisplayName;
                button.Image = pixelEffectInfo.Icon;
                // All generated buttons share the single rbPixelEffects_Click handler. The Tag
                // copied from the effect info is what distinguishes one button from another when
                // that handler runs.
                button.Tag = pixelEffectInfo.Tag;
                button.ImagePosition = eImagePosition.Top;
                button.Click += rbPixelEffects_Click;
                // The tooltip shows the button's display name as its header and the effect's help
                // text as its body.
                superTooltip1.SetSuperTooltip(button, new SuperTooltipInfo(button.Text, "", pixelEffectInfo.HelpText, null, null, eTooltipColor.System));
                this.rbPixelEffects.Items.Add(button);
            }

            // The progress bar is attached before the completion event is subscribed, so the
            // status bar is already wired when background builds report progress.
            BackgroundBuilder.AttachStatusBar(pbBuildingEvents);
            // GetInstance returns a shared builder, so this subscription ties the form to that
            // single instance's BuildCompleted event.
            BackgroundBuilder.GetInstance().BuildCompleted += MainForm_BuildCompleted;

            lbExportShowPlayer.Text = lbExportShowPlayer.Text.Replace("<bullet>", "■");

            LoadSettingsTab();

            // Needed because the development tab was removed above; this picks the first tab that
            // is still visible as the active one.
            ribbonControl1.SelectFirstVisibleRibbonTab();

            // GetEntryAssembly can return null when there is no managed entry point, so the
            // executing assembly is used in that case. The label shows the full four-part version
            // string.
            lblVersion.Text = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString();

            CheckNetworkDefined();

            // Failures while creating the checker or starting the check are caught and discarded,
            // so a version-check problem never stops the main window from being constructed.
            try
            {
                versionChecker = new Generic.VersionChecker();
                // ContinueWith without options runs whether the check finished, faulted or was
                // cancelled. In every case UpgradeAvailable is then read to decide whether to
                // alert.
                versionChecker.CheckVersionAsync(3000).ContinueWith(t => {
                    // The continuation can run on a pool thread, so the alert work is marshalled
                    // onto the form's thread with Invoke. The continuation waits until that work
                    // has finished.
                    Invoke((MethodInvoker)(() =>
                    {
                        if (versionChecker.UpgradeAvailable)
                        {
                            var alert = new AlertCustom(
                                "<b>New version available!</b>",
                                "Version " + versionChecker.latestVersion.ToString() + " of the Lorvodex software package is now available. Click below for details.",
                                "Details");
                            // Puts the alert flush with the bottom-right corner of the working
                            // area of the screen showing this form. For a working area whose right
                            // edge is 1920 and bottom edge is 1040, a 300 by 100 alert is placed
                            // at (1620, 940).
                            Rectangle rect = System.Windows.Forms.Screen.GetWorkingArea(this);
                            alert.Location = new Point(rect.Right - alert.Width, rect.Bottom - alert.Height);
                            alert.AutoClose = true; 
                            alert.AutoCloseTimeOut = 15;
                            alert.AlertAnimation = DevComponents.DotNetBar.eAlertAnimation.BottomToTop;
                            alert.AlertAnimationDuration = 300;
                            // The options button of the alert leads to
                            // M_AlertOnLoad_OnOptionsClick, which may open the upgrade details
                            // page.
                            alert.OnOptionsClick += M_AlertOnLoad_OnOptionsClick;
                            alert.Show(false);
                        }
                    }));
                });
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Handles the alert's Details button. It rechecks UpgradeAvailable, requires a non-empty
        /// UpgradeInfoURL and requires that URL to begin with a fixed prefix. Only when all three
        /// hold is the URL handed to Process.Start, which opens it with the system's default
        /// handler.
        /// </summary>
        private void M_AlertOnLoad_OnOptionsClick(object sender, EventArgs e)
        {
            try
            {
                // The conditions are evaluated left to right with short-circuiting, so StartsWith
                // is reached only after the null-or-empty test has passed.
                if (versionChecker.UpgradeAvailable && !string.IsNullOrEmpty(versionChecker.UpgradeInfoURL) && versionChecker.UpgradeInfoURL.StartsWith("https://lorvodex.example"))
                {
                    System.Diagnostics.Process.Start(versionChecker.UpgradeInfoURL);
                }
            }
            catch {}
        }
    }
}
