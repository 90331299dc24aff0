/*
 * Each Open method builds one dialog, shows it modally, and then tears it down. It allocates a
 * native dialog object and keeps the managed form and its handler or proxy in root slots inside
 * that object, at offset 264 and a later offset. It wires the form's events to that handler or to
 * lambdas that capture the dialog pointer, then hands everything to RegisterWindow. ShowModal
 * blocks until the form closes. Teardown then runs in reverse: destroy the native window, dispose
 * the form, free the handler slot and then the form slot, and free the native object last. The
 * Init and Confirm methods keep the current language or country at +268 and read it from, or write
 * it to, ProgramSettings.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    /// <summary>
    /// Opens the language dialog (LanguageDialog, FormLanguage) modally and frees it when it closes;
    /// BtnLanguageConfirm stores the chosen language.
    /// </summary>
    internal static unsafe void OpenLanguageDialog(MainLaunchView* view)
    {
        // The form and handler slots sit inside this native block at 264 and 272, so both must be
        // freed before FreeNativeObject releases the block.
        LanguageDialog* dialog = AllocNativeObject<LanguageDialog>();
        LanguageFormRoot* formSlot = (LanguageFormRoot*)((byte*)dialog + 264);
        LanguageProxyRoot* handlerSlot = (LanguageProxyRoot*)((byte*)dialog + 272);
        // Each slot is allocated before a value is stored in it, and it is freed only after the
        // form is disposed.
        AllocLanguageForm(formSlot);
        SetLanguageForm(formSlot, new FormLanguage());
        AllocLanguageHandler(handlerSlot);
        SetLanguageHandler(handlerSlot, new LanguageDialog.DelegateProxy(dialog));
        FormLanguage form = GetLanguageForm(formSlot);
        // The three nulls leave RegisterWindow's middle hooks unset. OpenTermRegistMenu fills the
        // second with a pre-translate hook, and OpenTermRegistLine fills the third with a message
        // hook.
        RegisterWindow(dialog, form, null, null, null, exchange => LanguageDialog_DoDataExchange(dialog, exchange));
        // The list is filled on Load, so the combo box already holds its items and selection when
        // the form first appears.
        form.Load += (sender, e) => InitLanguageDialog(dialog);
        form.BtnLanguageConfirm.Click += (sender, e) => ConfirmLanguage(dialog);
        // Execution stays here until the form closes; everything after this line is teardown.
        ShowModal(form);
        DestroyLanguageDialogWindow((LanguageFrame*)dialog);
        form.Dispose();
        FreeLanguageHandler(handlerSlot);
        FreeLanguageForm(formSlot);
        FreeNativeObject(dialog);
    }

    /// <summary>
    /// OnInitDialog of the language dialog: +268 = the current language, CbLanguage lists the
    /// languages (shown by number) and SelectCurrentLanguage selects the current one.
    /// </summary>
    internal static unsafe void InitLanguageDialog(LanguageDialog* dialog)
    {
        // Base initialisation runs first. The stored language then goes to +268, which
        // SelectCurrentLanguage reads to choose the matching row.
        DialogOnInitDialog((ManagedDialogBase*)dialog);
        *(int*)((byte*)dialog + 268) = GetLanguageSetting();
        FormLanguage form = GetLanguageForm((LanguageFormRoot*)((byte*)dialog + 264));
        // Clearing first means a second Load does not leave duplicates. Each item shows its value
        // as text, so value 1 appears as "1".
        form.CbLanguage.Items.Clear();
        form.CbLanguage.Items.Add(new CbDataValue("0", 0u));
        form.CbLanguage.Items.Add(new CbDataValue("1", 1u));
        SelectCurrentLanguage(dialog);
    }

    /// <summary>
    /// Confirm of the language dialog: the selected language goes to +268 and into the settings,
    /// so the next start shows its splash; then the dialog closes.
    /// </summary>
    internal static unsafe void ConfirmLanguage(LanguageDialog* dialog)
    {
        FormLanguage form = GetLanguageForm((LanguageFormRoot*)((byte*)dialog + 264));
        // When nothing is selected, neither +268 nor the settings change, but the close message
        // below is still posted.
        if (form.CbLanguage.SelectedItem is CbDataValue selected)
        {
            *(int*)((byte*)dialog + 268) = (int)selected.GetValue;
            // The value is stored as decimal text, so choosing language 1 writes "1" under
            // LanguageKey.
            ProgramSettings.Write(ProgramSettings.LanguageKey, selected.GetValue.ToString());
        }
        // Message 16 is posted to the value held at +32 on every confirm, whether or not a
        // language was chosen.
        PostMessage(*(int*)((byte*)dialog + 32), 16u, 0u, 0);
    }

    /// <summary>
    /// Opens the service password dialog (PasswordDialog, FormPassword) modally. When the right
    /// password set its flag (+272, GetPasswordDialogFlag) the test mode opens: the service
    /// function of the program.
    /// </summary>
    internal static unsafe void OpenServicePasswordDialog(MainLaunchView* view)
    {
        // The form slot is at 264 and the sink slot at 276. This leaves +272 free for the accepted
        // flag that GetPasswordDialogFlag reads.
        PasswordDialog* dialog = AllocNativeObject<PasswordDialog>();
        PasswordFormHandle* formHandle = (PasswordFormHandle*)((byte*)dialog + 264);
        PasswordSinkHandle* sinkHandle = (PasswordSinkHandle*)((byte*)dialog + 276);
        AllocPasswordFormHandle(formHandle);
        SetPasswordForm(formHandle, new FormPassword());
        AllocPasswordSinkHandle(sinkHandle);
        SetPasswordSink(sinkHandle, new PasswordDialog.EventSink(dialog));
        FormPassword form = GetPasswordForm(formHandle);
        PasswordDialog.EventSink sink = GetPasswordSink(sinkHandle);
        // Only BtnPassOk's Click reaches the sink's command handler. The other bindings are
        // MouseEnter hooks, and BtnPassCancel has no Click binding here.
        form.TxtPassword.MouseEnter += sink.FocusPasswordText;
        form.BtnPassOk.Click += sink.OnPasswordDialogCommand;
        form.BtnPassOk.MouseEnter += sink.FocusPasswordOkButton;
        form.BtnPassCancel.MouseEnter += sink.FocusPasswordCancelButton;
        RegisterWindow(dialog, form, null, null, null, exchange => PasswordDialogDataExchange(dialog, exchange));
        // Load runs only the base initialisation; this dialog needs no further setup.
        form.Load += (sender, e) => DialogOnInitDialog((ManagedDialogBase*)dialog);
        ShowModal(form);
        // The flag is read before DestroyPasswordFormsDialog and FreeNativeObject, because the
        // dialog memory holding it is gone afterwards.
        sbyte accepted = GetPasswordDialogFlag(dialog);
        DestroyPasswordFormsDialog((PasswordFormsDialog*)dialog);
        form.Dispose();
        FreePasswordSinkHandle(sinkHandle);
        FreePasswordFormHandle(formHandle);
        FreeNativeObject(dialog);
        // Test mode opens only for flag value 1, and only after every dialog resource is released.
        // A flag of 0 simply returns.
        if (accepted == 1)
        {
            OpenTestMode(view);
        }
    }

    /// <summary>
    /// Opens the country dialog (CountryDialog, FormCountry) modally.
    /// </summary>
    internal static unsafe void OpenCountryDialog(MainLaunchView* view)
    {
        // This dialog uses the generic CreateRoot, SetRoot and FreeRoot calls on its form root
        // (264) and proxy root (272) instead of per-dialog helpers.
        CountryDialog* dialog = AllocNativeObject<CountryDialog>();
        CountryFormRoot* formRoot = (CountryFormRoot*)((byte*)dialog + 264);
        CountryProxyRoot* proxyRoot = (CountryProxyRoot*)((byte*)dialog + 272);
        CreateRoot(formRoot);
        SetRoot(formRoot, new FormCountry());
        CreateRoot(proxyRoot);
        SetRoot(proxyRoot, new CountryDialog.DelegateProxy(dialog));
        FormCountry form = GetCountryForm(formRoot);
        // The confirm click is bound to a method on the proxy held in the proxy root, not to a
        // lambda as in the language dialog.
        form.BtnCountryConfirm.Click += GetProxy(proxyRoot).OnCountryConfirmClick;
        RegisterWindow(dialog, form, null, null, null, exchange => DoDataExchange(dialog, exchange));
        form.Load += (sender, e) => InitCountryDialog(dialog);
        ShowModal(form);
        Destroy((CountryFrame*)dialog);
        form.Dispose();
        FreeRoot(proxyRoot);
        FreeRoot(formRoot);
        FreeNativeObject(dialog);
    }

    /// <summary>
    /// OnInitDialog of the country dialog: +268 = the stored country, CbCountry lists the
    /// country codes the code knows (16, 17, 18 of ResolveCountryFlag) and SelectCurrentCountry
    /// selects the one at +268.
    /// </summary>
    internal static unsafe void InitCountryDialog(CountryDialog* dialog)
    {
        DialogOnInitDialog((ManagedDialogBase*)dialog);
        *(int*)((byte*)dialog + 268) = GetCountrySetting();
        FormCountry form = GetCountryForm((CountryFormRoot*)((byte*)dialog + 264));
        form.CbCountry.Items.Clear();
        // Only codes 16, 17 and 18 are offered, each shown as its own number.
        form.CbCountry.Items.Add(new CbDataValue("16", 16u));
        form.CbCountry.Items.Add(new CbDataValue("17", 17u));
        form.CbCountry.Items.Add(new CbDataValue("18", 18u));
        SelectCurrentCountry(dialog);
    }

    /// <summary>
    /// The stored country (appSettings "Country", set by ConfirmCountry). It is the country
    /// ResolveCountryFlag takes; the terminal registration passes it.
    /// </summary>
    internal static int GetCountrySetting()
    {
        // The number read from CountryKey is returned unchanged.
        return ProgramSettings.ReadNumber(ProgramSettings.CountryKey);
    }

    /// <summary>
    /// Opens the product information dialog (ProductInfoDialog, FormProductInfo) modally; it
    /// shows the program's version.
    /// </summary>
    internal static unsafe void OpenProductInfoDialog(MainLaunchView* view)
    {
        // The two slots here are 264 and 268, four bytes apart.
        ProductInfoDialog* dialog = AllocNativeObject<ProductInfoDialog>();
        ProductInfoFormHandle* formHandle = (ProductInfoFormHandle*)((byte*)dialog + 264);
        ProductInfoSinkHandle* sinkHandle = (ProductInfoSinkHandle*)((byte*)dialog + 268);
        AllocProductInfoFormHandle(formHandle);
        SetProductInfoForm(formHandle, new FormProductInfo());
        AllocProductInfoSinkHandle(sinkHandle);
        SetProductInfoSink(sinkHandle, new ProductInfoDialog.EventSink(dialog));
        FormProductInfo form = GetProductInfoForm(formHandle);
        RegisterWindow(dialog, form, null, null, null, exchange => ProductInfoDialogDataExchange(dialog, exchange));
        // On Load, base initialisation runs first and then the version label is set. The form is
        // fetched again through formHandle rather than reusing the captured local.
        form.Load += (sender, e) =>
        {
            DialogOnInitDialog((ManagedDialogBase*)dialog);
            GetProductInfoForm(formHandle).LblProductVersion.Text = GetProgramVersion();
        };
        ShowModal(form);
        DestroyProductInfoFormsDialog((ProductInfoFormsDialog*)dialog);
        form.Dispose();
        FreeProductInfoSinkHandle(sinkHandle);
        FreeProductInfoFormHandle(formHandle);
        FreeNativeObject(dialog);
    }

    /// <summary>The program's version: the product version of its assembly (the project's Version).</summary>
    internal static string GetProgramVersion()
    {
        // This reads AssemblyInformationalVersionAttribute from the assembly that contains
        // Module1, and relies on that attribute being present.
        return typeof(Module1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
    }

    /// <summary>
    /// Opens the terminal registration menu (u, FormTermRegistMenu) modally; its buttons open
    /// OpenTermRegistRadio and OpenTermRegistLine.
    /// </summary>
    internal static unsafe void OpenTermRegistMenu(MainLaunchView* view)
    {
        TermRegistMenuDialog* dialog = AllocNativeObject<TermRegistMenuDialog>();
        TermRegistMenuFormRoot* formSlot = (TermRegistMenuFormRoot*)((byte*)dialog + 264);
        TermRegistMenuProxyRoot* handlerSlot = (TermRegistMenuProxyRoot*)((byte*)dialog + 268);
        AllocTermRegistMenuForm(formSlot);
        SetTermRegistMenuForm(formSlot, new FormTermRegistMenu());
        AllocTermRegistMenuHandler(handlerSlot);
        SetTermRegistMenuHandler(handlerSlot, new TermRegistMenuDialog.DelegateProxy(dialog));
        FormTermRegistMenu form = GetTermRegistMenuForm(formSlot);
        // The handler is fetched once, and both buttons bind their MouseEnter and Click events to
        // its methods.
        TermRegistMenuDialog.DelegateProxy handler = GetTermRegistMenuHandler(handlerSlot);
        form.BtnRegistRadio.MouseEnter += handler.FocusRadioButton;
        form.BtnRegistRadio.Click += handler.RadioButtonClick;
        form.BtnRegistLine.MouseEnter += handler.FocusLineButton;
        form.BtnRegistLine.Click += handler.LineButtonClick;
        // This is the only opener here that fills RegisterWindow's second hook. It routes messages
        // to TermRegistMenu_PreTranslateMessage with the dialog pointer.
        RegisterWindow(dialog, form, null, message => TermRegistMenu_PreTranslateMessage(dialog, message), null, exchange => TermRegistMenu_DoDataExchange(dialog, exchange));
        form.Load += (sender, e) => DialogOnInitDialog((ManagedDialogBase*)dialog);
        ShowModal(form);
        DestroyTermRegistMenuWindow((TermRegistMenuFrame*)dialog);
        form.Dispose();
        FreeTermRegistMenuHandler(handlerSlot);
        FreeTermRegistMenuForm(formSlot);
        FreeNativeObject(dialog);
    }

    /// <summary>
    /// Opens the radio terminal registration (TermRegistRadioDialog, FormTermRegistRadio) from
    /// the registration menu.
    /// </summary>
    internal static unsafe void OpenTermRegistRadio(TermRegistMenuDialog* dialog)
    {
        TermRegistRadioDialog* radio = AllocNativeObject<TermRegistRadioDialog>();
        TermRegistRadioFormRoot* formRoot = (TermRegistRadioFormRoot*)((byte*)radio + 264);
        // The factory block starts at +268, and the proxy root lies four bytes into it, at +272.
        TermRegistRadioProxyFactory* factory = (TermRegistRadioProxyFactory*)((byte*)radio + 268);
        TermRegistRadioProxyRoot* proxyRoot = (TermRegistRadioProxyRoot*)((byte*)factory + 4);
        CreateRoot(formRoot);
        SetRoot(formRoot, new FormTermRegistRadio());
        // Here the proxy root is created but never set. The proxy used below comes from
        // GetDelegateProxy(factory, radio), while the root is still freed at the end.
        CreateRoot(proxyRoot);
        FormTermRegistRadio form = GetTermRegistRadioForm(formRoot);
        TermRegistRadioDialog.DelegateProxy proxy = GetDelegateProxy(factory, radio);
        form.DgvRadioList.SelectionChanged += proxy.OnRadioListSelectionChanged;
        form.DgvRadioList.Enter += proxy.OnRadioListEnter;
        form.DgvRadioList.Leave += proxy.OnRadioListLeave;
        form.DgvRadioSet.Enter += proxy.OnRadioSetEnter;
        form.DgvRadioSet.Leave += proxy.OnRadioSetLeave;
        form.BtnRadioRegister.Click += proxy.OnRadioRegisterClick;
        form.BtnRadioRemove.Click += proxy.OnRadioRemoveClick;
        form.BtnRadioClear.Click += proxy.OnRadioClearClick;
        form.BtnRadioClose.Click += proxy.OnRadioCloseClick;
        // Shown is raised after Load, so OnRadioFormShown runs after LoadRadioTerminals has filled
        // the grid.
        form.Shown += proxy.OnRadioFormShown;
        RegisterWindow(radio, form, null, null, null, exchange => DoDataExchange(radio, exchange));
        form.Load += (sender, e) =>
        {
            // Base initialisation runs before the terminal rows load.
            DialogOnInitDialog((ManagedDialogBase*)radio);
            LoadRadioTerminals(radio);
        };
        ShowModal(form);
        Destroy((TermRegistRadioFrame*)radio);
        form.Dispose();
        FreeRoot(proxyRoot);
        FreeRoot(formRoot);
        FreeNativeObject(radio);
    }

    /// <summary>
    /// Opens the line terminal registration (TermRegistLineDialog, FormTermRegistLine) from the
    /// registration menu. Showing it posts 1025, which reaches OnAfterShow.
    /// </summary>
    internal static unsafe void OpenTermRegistLine(TermRegistMenuDialog* dialog)
    {
        TermRegistLineDialog* line = AllocNativeObject<TermRegistLineDialog>();
        TermRegistLineFormRoot* formRoot = (TermRegistLineFormRoot*)((byte*)line + 264);
        // The factory starts at +276 and the proxy root at +280. That lies past the fields at +270
        // and +271 set just below.
        TermRegistLineProxyFactory* factory = (TermRegistLineProxyFactory*)((byte*)line + 276);
        TermRegistLineProxyRoot* proxyRoot = (TermRegistLineProxyRoot*)((byte*)factory + 4);
        // No drag source row yet, sort state 0.
        *(int*)((byte*)line + 271) = -1;
        *(byte*)((byte*)line + 270) = 0;
        CreateRoot(formRoot);
        SetRoot(formRoot, new FormTermRegistLine());
        CreateRoot(proxyRoot);
        FormTermRegistLine form = GetTermRegistLineForm(formRoot);
        TermRegistLineDialog.DelegateProxy proxy = GetDelegateProxy(factory, line);
        form.BtnRegister.Click += proxy.OnRegisterButtonClick;
        form.BtnRemove.Click += proxy.OnRemoveButtonClick;
        form.BtnClear.Click += proxy.OnClearButtonClick;
        form.BtnAdd.Click += proxy.OnAddButtonClick;
        form.BtnClose.Click += proxy.OnCloseButtonClick;
        form.CloseToolStripMenuItem.Click += proxy.OnCloseMenuClick;
        form.RegisterToolStripMenuItem.Click += proxy.OnRegisterMenuClick;
        form.AddToolStripMenuItem.Click += proxy.OnAddMenuClick;
        form.DgvTerminalList.CellMouseClick += proxy.OnTerminalListCellMouseClick;
        // Type.GetType("Mono.Runtime") returns non-null only under Mono, so the header hook is
        // added only there.
        if (Type.GetType("Mono.Runtime") != null)
        {
            // Mono's grid raises no CellMouseClick for a header click, only this event.
            form.DgvTerminalList.ColumnHeaderMouseClick += proxy.OnTerminalListCellMouseClick;
        }
        // The list's mouse handlers and the set grid's drag handlers all belong to one proxy. Drag
        // state therefore lives in this one dialog object, including the source row at +271.
        form.DgvTerminalList.MouseDown += proxy.OnTerminalListMouseDown;
        form.DgvTerminalList.MouseUp += proxy.OnTerminalListMouseUp;
        form.DgvTerminalList.MouseMove += proxy.OnTerminalListMouseMove;
        form.DgvTerminalList.SortCompare += proxy.OnTerminalListSortCompare;
        form.DgvTerminalSet.DragEnter += proxy.OnTerminalSetDragEnter;
        form.DgvTerminalSet.DragDrop += proxy.OnTerminalSetDragDrop;
        // Only message 1025 is acted on, passing wParam and lParam to OnAfterShow; every other
        // message passes through with no effect.
        Action<uint, uint, int> onMessage = (message, wParam, lParam) =>
        {
            if (message == 1025u)
            {
                OnAfterShow(line, wParam, lParam);
            }
        };
        // onMessage fills the third hook, the one the other openers leave null.
        RegisterWindow(line, form, null, null, onMessage, exchange => DoDataExchange(line, exchange));
        form.Load += (sender, e) =>
        {
            DialogOnInitDialog((ManagedDialogBase*)line);
            // The terminal grid is filled on Load, before Shown fires.
            LoadLineTerminals(line);
        };
        // OnShowWindow runs with 1 and 0 once the form is visible. By the method summary, this
        // leads to message 1025, which reaches OnAfterShow through onMessage after the message
        // loop picks it up.
        form.Shown += (sender, e) => OnShowWindow(line, 1, 0u);
        ShowModal(form);
        // Teardown follows the same order as the other openers: window, form, proxy root, form
        // root, then the native block.
        Destroy((TermRegistLineFrame*)line);
        form.Dispose();
        FreeRoot(proxyRoot);
        FreeRoot(formRoot);
        FreeNativeObject(line);
    }
}
