// Stand-in for the DotNetBar wizard: Wizard shows its WizardPages one at a time above a footer with
// the buttons Back, Next, Finish and Cancel, and an interior page below a header with its title and
// description. Its page changes raise the events that the form's handlers decide on.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eWizardButtonState { Auto, True, False }
    public enum eWizardPageChangeSource { BackButton, NextButton }

    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);
    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

    public class WizardPageChangeEventArgs : EventArgs
    {
        public WizardPageChangeEventArgs(WizardPage newPage, WizardPage oldPage, eWizardPageChangeSource pageChangeSource)
        {
            NewPage = newPage;
            OldPage = oldPage;
            PageChangeSource = pageChangeSource;
        }

        public WizardPage NewPage { get; set; }
        public WizardPage OldPage { get; private set; }
        public eWizardPageChangeSource PageChangeSource { get; private set; }
    }

    /// <summary>
    /// A handler may replace NewPage or set Cancel to keep the page shown.
    /// </summary>
    public class WizardCancelPageChangeEventArgs : WizardPageChangeEventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage newPage, WizardPage oldPage, eWizardPageChangeSource pageChangeSource)
            : base(newPage, oldPage, pageChangeSource)
        {
        }

        public bool Cancel { get; set; }
    }

    public class WizardPage : Panel
    {
        private eWizardButtonState m_nextButtonEnabled;
        private eWizardButtonState m_backButtonEnabled;

        public event WizardPageChangeEventHandler AfterPageDisplayed;

        public WizardPage()
        {
            InteriorPage = true;
            Style = new ElementStyle(this);
            StyleMouseDown = new ElementStyle();
            StyleMouseOver = new ElementStyle();
            BackgroundImageLayout = ImageLayout.None;
        }

        public bool InteriorPage { get; set; }
        public string PageTitle { get; set; }
        public string PageDescription { get; set; }
        public bool AntiAlias { get; set; }
        public ElementStyle Style { get; private set; }
        public ElementStyle StyleMouseDown { get; private set; }
        public ElementStyle StyleMouseOver { get; private set; }

        public eWizardButtonState NextButtonEnabled
        {
            get { return m_nextButtonEnabled; }
            set { m_nextButtonEnabled = value; UpdateWizardButtons(); }
        }

        public eWizardButtonState BackButtonEnabled
        {
            get { return m_backButtonEnabled; }
            set { m_backButtonEnabled = value; UpdateWizardButtons(); }
        }

        private void UpdateWizardButtons()
        {
            Wizard wizard = Parent as Wizard;
            if (wizard != null)
            {
                wizard.UpdateButtons();
            }
        }

        internal void OnAfterPageDisplayed(WizardPageChangeEventArgs e)
        {
            if (AfterPageDisplayed != null)
            {
                AfterPageDisplayed(this, e);
            }
        }
    }

    public class WizardPageCollection : Collection<WizardPage>
    {
        private Wizard m_wizard;

        internal WizardPageCollection(Wizard wizard)
        {
            m_wizard = wizard;
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage page in pages)
            {
                Add(page);
            }
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            m_wizard.Controls.Add(item);
            m_wizard.ShowPage(this[0]);
        }
    }

    public class Wizard : UserControl
    {
        private WizardPage m_selectedPage;                                      //!< the page shown
        private Stack<WizardPage> m_history = new Stack<WizardPage>();          //!< the pages Back returns to
        private Panel m_header = new Panel();
        private Label m_headerTitle = new Label();
        private Label m_headerDescription = new Label();
        private Button m_buttonBack = new Button();
        private Button m_buttonNext = new Button();
        private Button m_buttonFinish = new Button();
        private Button m_buttonCancel = new Button();

        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event WizardCancelPageChangeEventHandler WizardPageChanging;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            HeaderStyle = new ElementStyle();
            FooterStyle = new ElementStyle();

            m_header.Dock = DockStyle.Top;
            m_header.Height = 66;
            m_header.BackColor = Color.White;
            m_headerTitle.SetBounds(10, 10, 460, 18);
            m_headerDescription.SetBounds(26, 32, 444, 30);
            m_header.Controls.Add(m_headerTitle);
            m_header.Controls.Add(m_headerDescription);

            FlowLayoutPanel footer = new FlowLayoutPanel();
            footer.Dock = DockStyle.Bottom;
            footer.Height = 46;
            footer.FlowDirection = FlowDirection.RightToLeft;
            footer.Padding = new Padding(0, 10, 6, 0);
            AddButton(footer, m_buttonCancel, "buttonCancel", "Cancel", delegate { RaiseCancelEvent(CancelButtonClick); });
            AddButton(footer, m_buttonFinish, "buttonFinish", "Finish", delegate { RaiseCancelEvent(FinishButtonClick); });
            AddButton(footer, m_buttonNext, "buttonNext", "Next >", delegate { NavigateNext(); });
            AddButton(footer, m_buttonBack, "buttonBack", "< Back", delegate { NavigateBack(); });

            Controls.Add(m_header);
            Controls.Add(footer);
        }

        public WizardPageCollection WizardPages { get; private set; }
        /// <summary>
        /// HeaderStyle and FooterStyle are built without an owner, so their colours and images are
        /// only stored and never reach the header or footer, which DotNetBar's Wizard paints with
        /// them.
        /// </summary>
        public ElementStyle HeaderStyle { get; private set; }
        public ElementStyle FooterStyle { get; private set; }
        public Font HeaderCaptionFont { get { return m_headerTitle.Font; } set { m_headerTitle.Font = value; } }
        public Font HeaderDescriptionFont { get { return m_headerDescription.Font; } set { m_headerDescription.Font = value; } }
        /// <summary>
        /// The description label keeps its fixed position whatever this indent is set to, whereas
        /// DotNetBar's Wizard indents the description by it.
        /// </summary>
        public int HeaderDescriptionIndent { get; set; }
        /// <summary>
        /// This stub has no Help button, so the setting is only stored, whereas DotNetBar's Wizard
        /// shows or hides its Help button by it.
        /// </summary>
        public bool HelpButtonVisible { get; set; }
        public int FinishButtonTabIndex { get; set; }
        public string LicenseKey { get; set; }
        public string CancelButtonText { get { return m_buttonCancel.Text; } set { m_buttonCancel.Text = value; } }

        /// <summary>
        /// Shows the selected page again with the page settings made after it was added.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowPage(m_selectedPage);
        }

        /// <summary>
        /// Does what a click on Next does, also while that button is disabled.
        /// </summary>
        public void NavigateNext()
        {
            int index = WizardPages.IndexOf(m_selectedPage);
            if (index + 1 < WizardPages.Count)
            {
                ChangePage(WizardPages[index + 1], eWizardPageChangeSource.NextButton);
            }
        }

        private void NavigateBack()
        {
            if (m_history.Count > 0)
            {
                ChangePage(m_history.Peek(), eWizardPageChangeSource.BackButton);
            }
        }

        private void ChangePage(WizardPage newPage, eWizardPageChangeSource source)
        {
            WizardPage oldPage = m_selectedPage;
            WizardCancelPageChangeEventArgs e = new WizardCancelPageChangeEventArgs(newPage, oldPage, source);
            if (WizardPageChanging != null)
            {
                WizardPageChanging(this, e);
            }
            if (e.Cancel || e.NewPage == null)
            {
                return;
            }

            if (source == eWizardPageChangeSource.NextButton)
            {
                m_history.Push(oldPage);
            }
            else
            {
                m_history.Pop();
            }
            ShowPage(e.NewPage);
            e.NewPage.OnAfterPageDisplayed(new WizardPageChangeEventArgs(e.NewPage, oldPage, source));
        }

        internal void ShowPage(WizardPage page)
        {
            m_selectedPage = page;
            foreach (WizardPage other in WizardPages)
            {
                other.Visible = other == page;
            }
            m_header.Visible = page.InteriorPage;
            m_headerTitle.Text = page.PageTitle;
            m_headerDescription.Text = page.PageDescription;
            UpdateButtons();
        }

        internal void UpdateButtons()
        {
            if (m_selectedPage == null)
            {
                return;
            }
            bool isLast = WizardPages.IndexOf(m_selectedPage) == WizardPages.Count - 1;
            m_buttonNext.Enabled = IsEnabled(m_selectedPage.NextButtonEnabled, !isLast);
            m_buttonBack.Enabled = m_history.Count > 0 && IsEnabled(m_selectedPage.BackButtonEnabled, true);
            m_buttonFinish.Enabled = isLast;
        }

        private static bool IsEnabled(eWizardButtonState state, bool auto)
        {
            return state == eWizardButtonState.Auto ? auto : state == eWizardButtonState.True;
        }

        private void RaiseCancelEvent(CancelEventHandler handler)
        {
            if (handler != null)
            {
                handler(this, new CancelEventArgs());
            }
        }

        private static void AddButton(Control footer, Button button, string name, string text, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.Click += click;
            footer.Controls.Add(button);
        }
    }
}
