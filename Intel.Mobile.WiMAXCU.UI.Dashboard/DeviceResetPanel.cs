/*
 * Resets the WiMAX device on request from the advanced panel without blocking the UI thread. A
 * button press checks the parent panel's prerequisites and asks for confirmation only while a
 * network is connected. It then blocks this panel and the parent and queues
 * DoAsyncResetWiMAXDevice on the thread pool. The worker stores the result code in m_iResult and
 * raises the completion UI event. The handler for that event, registered by InitPanel and removed
 * by CleanUp, unblocks the UI and shows an error or success message. Unblock is reached only
 * through that handler, so InitPanel must run before any reset.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.UI.CustomControls;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    public partial class DeviceResetPanel : UserControl
    {
        #region Constructors

        public DeviceResetPanel()
        {
            InitializeComponent();
            CustomInitializeComponents();
        }

        #endregion // Constructors

        #region Properties

        public AdvancedPanel ParentPanel
        {
            set { _parentPanel = value; }
            get { return _parentPanel; }
        }

        #endregion // Properties

        #region Implementation

        public void InitPanel()
        {
            RegisterForEvents();
        }

        public void CleanUp()
        {
            UnregisterForEvents();
        }

        #endregion // Implementation

        #region Event Handlers

        private void OnDeviceResetPushBtnPressed(object sender, EventArgs e)
        {
            if (PrerequisitesMet())
            {
                if (NetworkHandler.ConnectedNetworks.Count > 0)
                {
                    // If device connected, give warning prompt
                    CustomMessageBox prompt = new CustomMessageBox(AdvancedDlgStringHelper.GetString("DeviceResetTabPanel_ConfirmOperation"), 
                                                                   CustomMessageBoxStyle.YesNo);
                    // The confirmation dialog is owned by the parent panel. Declining returns
                    // before anything is blocked.
                    DialogResult choice = prompt.ShowDialog(_parentPanel);
                    if (choice != DialogResult.Yes)
                    {
                        return;
                    }
                }

                Block();

                // Set on the UI thread before the work item is queued. The worker overwrites it
                // with the real code before it raises the completion event.
                m_iResult = (int) ServicePublisher.ServicePublisherErrorCode.ServicePublisherErrorCode_Success;

                // Reset WiMAX device on work item thread
                ThreadPool.QueueUserWorkItem(DoAsyncResetWiMAXDevice);
            }

        }

        #endregion // Event Handlers

        #region Misc Helpers

        void CustomInitializeComponents()
        {
            // Resize CustomControls to fit any strings loaded from resource file
            DeviceResetTabPanel_DeviceManagementSeparator.Text  = AdvancedDlgStringHelper.GetString("DeviceResetTabPanel_DeviceManagementSeparator");
            DeviceResetTabPanel_ResetLbl.Text                   = AdvancedDlgStringHelper.GetString("DeviceResetTabPanel_ResetLbl");
            DeviceResetTabPanel_ResetPushBtn.BtnText            = AdvancedDlgStringHelper.GetString("DeviceResetTabPanel_ResetPushBtn");

            // Hook Event Handler
            DeviceResetTabPanel_ResetPushBtn.Pressed += OnDeviceResetPushBtnPressed;

            // Resize CustomControls
            SizeHelper.ResizeCustomControls(Controls);
        }

        void RegisterForEvents()
        {
            // ResetWiMAXDeviceCompleted
            Common.Eventing.EventDelegate d1 = OnWiMAXDeviceResetComplete;
            Common.Eventing.RegisterForUIEvent(d1, this, "WiMAXSP.OnResetWiMAXDeviceComplete");
        }

        void UnregisterForEvents()
        {
            // Removes every UI event registration held for this panel, not only the
            // reset-completion one.
            Common.Eventing.DeRegisterAllUIEvents(this);
        }

        bool PrerequisitesMet()
        {
            return _parentPanel.PrerequisitesMet();
        }

        /// <summary>
        /// Disables the button and shows a wait cursor here, then blocks the parent panel. Unblock
        /// undoes the same three steps.
        /// </summary>
        void Block()
        {
            DeviceResetTabPanel_ResetPushBtn.BtnEnabled = false;
            this.Cursor = Cursors.WaitCursor;

            _parentPanel.Block();
        }

        void Unblock()
        {
            DeviceResetTabPanel_ResetPushBtn.BtnEnabled = true;
            this.Cursor = Cursors.Default;

            _parentPanel.Unblock();
        }

        /// <summary>
        /// Unblocks first, so the UI is usable again before the modal error or success dialog
        /// appears. It reads the code the worker left in m_iResult.
        /// </summary>
        public void OnWiMAXDeviceResetComplete(object sender, object[] eventArgs)
        {
            Unblock();

            if (m_iResult != (int) ServicePublisher.ServicePublisherErrorCode.ServicePublisherErrorCode_Success)
            {
                ErrorHelper.ShowErrorDialog(this, 
                                            ErrorStringsHelper.GetString("General_ResetWiMAXDeviceFailed"),
                                            ErrorHelper.TranslateErrorCodeToMessage(m_iResult));
            }
            else
            {
                CustomMessageBox successBox = new CustomMessageBox(AdvancedDlgStringHelper.GetString("DeviceResetTabPanel_ResetWiMAXDeviceSucceded"),
                                                                CustomMessageBoxStyle.Ok);
                successBox.ShowDialog(this);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The result is stored before the event is raised, so the
        /// handler reads the code from this call.
        /// </summary>
        void DoAsyncResetWiMAXDevice(Object obj)
        {
            m_iResult = MiscHandler.Singleton.ResetWiMAXDevice();
            object[] eventArgs = { };
            Common.Eventing.GenerateUIEvent("WiMAXSP.OnResetWiMAXDeviceComplete", this, eventArgs);
        }

        #endregion // Misc Helpers

        #region MemberVariables

        private AdvancedPanel _parentPanel = null;

        /// <summary>
        /// Static, so a single value is shared by every DeviceResetPanel instance rather than held
        /// per panel.
        /// </summary>
        private static int m_iResult;

        #endregion // MemberVariables

    }

}
