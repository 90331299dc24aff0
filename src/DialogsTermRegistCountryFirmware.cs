/*
 * Connects dialog structures reached only by pointer with WinForms forms and delegate proxies from
 * WD_ZS10_FORM, for a connect-status view, terminal registration by line and by radio, country
 * selection, a line firmware update and a firmware update menu. Each managed object is held in a
 * GCHandle whose value sits as a 32-bit int in a root slot. Form roots are 264 bytes into a dialog
 * or host, and proxy roots are 4 bytes into a factory. The required order is CreateRoot to
 * allocate an empty handle, SetRoot to attach the object, the getters to read it, and FreeRoot to
 * release it and zero the slot. Button, menu and mouse handlers forward to dialog operations or
 * keep small state in the dialog's own bytes: the sort state at 270, the drag source row at 271
 * and the current country at 268.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WD_ZS10_FORM;

internal partial class Module1
{
    /// <summary>
    /// Turns the 32-bit value in the root's first four bytes back into a GCHandle and casts its
    /// target to the connect-status proxy. The slot must already hold an allocated handle, because
    /// converting a zero value to a GCHandle throws. A handle whose target was never set gives
    /// null.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ConnectStatusDialog.DelegateProxy GetProxy(ConnectStatusProxyRoot* root)
    {
        ConnectStatusDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (ConnectStatusDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Runs exactly the same steps as GetProxy for this root type and returns the same object, so
    /// the two can be used interchangeably.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ConnectStatusDialog.DelegateProxy ToProxy(ConnectStatusProxyRoot* root)
    {
        ConnectStatusDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (ConnectStatusDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Every dialog and host in this file keeps its form handle slot 264 bytes in. This reads the
    /// connect-status form from that slot through GetConnectStatusForm.
    /// </summary>
    internal static unsafe WD_ZS10_FORM.FormConnectStatusPp GetConnectStatusControl(ConnectStatusFormHost* host)
    {
        return GetConnectStatusForm((ConnectStatusFormRoot*)((IntPtr)host + 264));
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and writes its value as a 32-bit int into the
    /// root's first four bytes. SetRoot and the getters then fill and read that slot. The root owns
    /// the handle until the matching FreeRoot releases it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe ConnectStatusFormRoot* CreateRoot(ConnectStatusFormRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    /// <summary>
    /// Retargets the handle already in the slot instead of allocating a new one, so the stored
    /// value does not change. While the handle holds the form, the garbage collector keeps the form
    /// alive even if no managed field refers to it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe ConnectStatusFormRoot* SetRoot(ConnectStatusFormRoot* root, WD_ZS10_FORM.FormConnectStatusPp form)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)form;
        return root;
    }

    /// <summary>
    /// Returns the form held by the root's handle. Before SetRoot has run, the target is null and
    /// so is the result.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe WD_ZS10_FORM.FormConnectStatusPp GetConnectStatusForm(ConnectStatusFormRoot* root)
    {
        WD_ZS10_FORM.FormConnectStatusPp form;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        form = (WD_ZS10_FORM.FormConnectStatusPp)handle.Target;
        return form;
    }

    /// <summary>
    /// Each dialog type in this file returns the shared map from GetDialogMessageMap rather than a
    /// map of its own.
    /// </summary>
    internal static unsafe MessageMap* GetTermRegistLineMessageMap()
    {
        return GetDialogMessageMap();
    }

    /// <summary>
    /// Each Destroy overload casts its frame pointer to DialogBase and hands it to DestroyDialog.
    /// The same pattern recurs for every dialog below.
    /// </summary>
    internal static unsafe void Destroy(TermRegistLineFrame* frame)
    {
        DestroyDialog((DialogBase*)frame);
    }

    internal static unsafe void DoDataExchange(TermRegistLineDialog* dialog, DataExchange* exchange)
    {
    }

    internal static unsafe RuntimeClassInfo* GetRuntimeClass(TermRegistLineDialog* dialog)
    {
        return GetBaseRuntimeClass();
    }

    /// <summary>
    /// Lets the default handling run first, then posts message 1025 to the window handle stored 32
    /// bytes into the dialog. PostMessage only queues the message, so this handler returns before
    /// that message is processed.
    /// </summary>
    internal static unsafe void OnShowWindow(TermRegistLineDialog* dialog, int show, uint status)
    {
        CallDefault((DialogBase*)dialog);
        PostMessage(*(int*)((IntPtr)dialog + 32), 1025u, 0u, 0);
    }

    /// <summary>
    /// Focuses the terminal list and also records it as the form's active control, so keyboard
    /// input goes to the grid once the dialog is up. Always returns 0.
    /// </summary>
    internal static unsafe int OnAfterShow(TermRegistLineDialog* dialog, uint wParam, int lParam)
    {
        TermRegistLineFormRoot* formRoot = (TermRegistLineFormRoot*)((IntPtr)dialog + 264);
        GetTermRegistLineForm(formRoot).DgvTerminalList.Focus();
        WD_ZS10_FORM.FormTermRegistLine form = GetTermRegistLineForm(formRoot);
        ((System.Windows.Forms.ContainerControl)GetTermRegistLineForm(formRoot)).ActiveControl = (System.Windows.Forms.Control)form.DgvTerminalList;
        return 0;
    }

    /// <summary>
    /// The register, remove, clear, add and close buttons each forward straight to one operation.
    /// The register, add and close menu items below call the same methods, so a button and its menu
    /// item behave the same.
    /// </summary>
    internal static unsafe void OnRegisterButtonClick(TermRegistLineDialog* dialog, object sender, System.EventArgs e)
    {
        RegisterSelection(dialog);
    }

    internal static unsafe void OnRemoveButtonClick(TermRegistLineDialog* dialog, object sender, System.EventArgs e)
    {
        RemoveSelection(dialog);
    }

    internal static unsafe void OnClearButtonClick(TermRegistLineDialog* dialog, object sender, System.EventArgs e)
    {
        ClearList(dialog);
    }

    internal static unsafe void OnAddButtonClick(TermRegistLineDialog* dialog, object sender, System.EventArgs e)
    {
        AddSelection(dialog);
    }

    internal static unsafe void OnCloseButtonClick(TermRegistLineDialog* dialog, object sender, System.EventArgs e)
    {
        CloseDialog(dialog);
    }

    /// <summary>
    /// A right click on a data row (RowIndex 0 or more) clears the selection and selects only that
    /// row, so later actions apply to the clicked row. A right click on a header, where RowIndex is
    /// -1, changes nothing.
    /// </summary>
    internal static unsafe void OnTerminalListCellMouseClick(TermRegistLineDialog* dialog, object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
    {
        byte sortState;
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            if (e.RowIndex >= 0)
            {
                TermRegistLineFormRoot* formRoot = (TermRegistLineFormRoot*)((IntPtr)dialog + 264);
                GetTermRegistLineForm(formRoot).DgvTerminalList.ClearSelection();
                GetTermRegistLineForm(formRoot).DgvTerminalList.Rows[e.RowIndex].Selected = true;
            }
        }
        else if (e.Button == System.Windows.Forms.MouseButtons.Left && -1 == e.RowIndex && 1 == e.ColumnIndex)
        {
            // A left click on the header cell of column 1 (RowIndex -1, ColumnIndex 1) steps the
            // sort state byte at offset 270 through 0, 1, 2 and back to 0. For example, a stored 2
            // becomes 3, the check below resets it to 0, and ApplyColumnSort then runs with 0.
            sortState = (byte)(*(byte*)((IntPtr)dialog + 270) + 1);
            *(byte*)((IntPtr)dialog + 270) = sortState;
            // The incremented value is written back first and only then checked, so by the time
            // ApplyColumnSort reads the byte it holds 0, 1 or 2 for any starting value up to 2.
            if (sortState >= 3)
            {
                *(sbyte*)((IntPtr)dialog + 270) = 0;
            }

            ApplyColumnSort(dialog);
        }
    }

    /// <summary>
    /// Records which row a left-button drag may start from. Only a hit on a cell counts, so headers
    /// and empty space are ignored, and the grid's new-row placeholder is skipped.
    /// </summary>
    internal static unsafe void OnTerminalListMouseDown(TermRegistLineDialog* dialog, object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left)
        {
            System.Windows.Forms.DataGridView.HitTestInfo hit;
            TermRegistLineFormRoot* formRoot = (TermRegistLineFormRoot*)((IntPtr)dialog + 264);
            hit = GetTermRegistLineForm(formRoot).DgvTerminalList.HitTest(e.X, e.Y);
            if (System.Windows.Forms.DataGridViewHitTestType.Cell == hit.Type)
            {
                WD_ZS10_FORM.FormTermRegistLine form = GetTermRegistLineForm(formRoot);
                // A NewRowIndex of -1 means the grid has no placeholder row, so any cell row is
                // stored. For example, with a placeholder at index 5, pressing on row 5 leaves the
                // stored index as it was, while pressing on row 2 stores 2.
                if (-1 == form.DgvTerminalList.NewRowIndex || hit.RowIndex != form.DgvTerminalList.NewRowIndex)
                {
                    *(int*)((IntPtr)dialog + 271) = hit.RowIndex;
                }
            }
        }
    }

    /// <summary>
    /// Resets the drag source to -1 on release, so a later press outside a cell cannot start a drag
    /// from an old row.
    /// </summary>
    internal static unsafe void OnTerminalListMouseUp(TermRegistLineDialog* dialog, object sender, System.Windows.Forms.MouseEventArgs e)
    {
        *(int*)((IntPtr)dialog + 271) = -1;
    }

    /// <summary>
    /// A drag starts only while the left button is held and MouseDown has stored a source row. The
    /// source row is marked selected. The new row's cells are created from the DgvTerminalSet
    /// grid's columns, so its layout matches the drop target rather than the source list. Only the
    /// value of cell 1 is copied; the other cells keep their defaults.
    /// </summary>
    internal static unsafe void OnTerminalListMouseMove(TermRegistLineDialog* dialog, object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left && -1 != *(int*)((IntPtr)dialog + 271))
        {
            TermRegistLineFormRoot* formRoot = (TermRegistLineFormRoot*)((IntPtr)dialog + 264);
            System.Windows.Forms.DataGridViewRow dragRow;
            WD_ZS10_FORM.FormTermRegistLine form;
            System.Windows.Forms.DataGridViewRow sourceRow = GetTermRegistLineForm(formRoot).DgvTerminalList.Rows[*(int*)((IntPtr)dialog + 271)];
            GetTermRegistLineForm(formRoot).DgvTerminalList.Rows[*(int*)((IntPtr)dialog + 271)].Selected = true;
            dragRow = new System.Windows.Forms.DataGridViewRow();
            form = GetTermRegistLineForm(formRoot);
            dragRow.CreateCells(form.DgvTerminalSet);
            dragRow.Cells[1].Value = sourceRow.Cells[1].Value;
            // DoDragDrop does not return until the drop ends or is cancelled. It offers only Copy,
            // which is the one effect the drag-enter check accepts.
            GetTermRegistLineForm(formRoot).DgvTerminalList.DoDragDrop((object)dragRow, System.Windows.Forms.DragDropEffects.Copy);
            // The drag loop takes the button's release, so mouse up never clears the source;
            // it is cleared here, dropped or not, and the next drag needs a new press on a row.
            *(int*)((IntPtr)dialog + 271) = -1;
        }
    }

    /// <summary>
    /// Accepts a drag only when the data holds a DataGridViewRow and the offered effects equal Copy
    /// exactly. Because the test is equality, a source offering Copy together with Move is refused.
    /// Anything else shows the no-drop effect.
    /// </summary>
    internal static unsafe void OnTerminalSetDragEnter(TermRegistLineDialog* dialog, object sender, System.Windows.Forms.DragEventArgs e)
    {
        // The row type comes from a fresh instance. GetDataPresent with a Type looks for data
        // stored under that type's full name, which is where a row passed to DoDragDrop is found.
        System.Type rowType = new System.Windows.Forms.DataGridViewRow().GetType();
        if (e.Data.GetDataPresent(rowType) && System.Windows.Forms.DragDropEffects.Copy == e.AllowedEffect)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.Copy;
        }
        else
        {
            e.Effect = System.Windows.Forms.DragDropEffects.None;
        }
    }

    /// <summary>
    /// Replaces the grid's own comparison with one that always reads column 1 of both rows,
    /// whichever column is being sorted. Handled is set so the grid uses SortResult.
    /// </summary>
    internal static unsafe void OnTerminalListSortCompare(TermRegistLineDialog* dialog, object sender, System.Windows.Forms.DataGridViewSortCompareEventArgs e)
    {
        TermRegistLineFormRoot* formRoot;
        // direction is 1 normally and -1 when the list is sorted descending. It is applied only in
        // the cases where a value is null.
        int direction = 1;
        formRoot = (TermRegistLineFormRoot*)((IntPtr)dialog + 264);
        WD_ZS10_FORM.FormTermRegistLine form = GetTermRegistLineForm(formRoot);
        if (System.Windows.Forms.SortOrder.Descending == form.DgvTerminalList.SortOrder)
        {
            direction = -1;
        }

        object firstValue = GetTermRegistLineForm(formRoot).DgvTerminalList.Rows[e.RowIndex1].Cells[1].Value;
        object secondValue = GetTermRegistLineForm(formRoot).DgvTerminalList.Rows[e.RowIndex2].Cells[1].Value;
        // Two nulls compare equal. A null first value yields direction, and a null second value
        // yields -direction. For example, in ascending order null against "A" gives 1, placing the
        // null row after "A"; in descending order the same pair gives -1.
        if (null == firstValue)
        {
            if (null == secondValue)
            {
                e.SortResult = 0;
            }
            else
            {
                e.SortResult = direction;
            }
        }
        else
        {
            if (null == secondValue)
            {
                e.SortResult = -direction;
            }
            else
            {
                // Two non-null values compare by their string forms using string.Compare, which is
                // culture-sensitive and case-sensitive. This result is not multiplied by
                // direction.
                e.SortResult = string.Compare(firstValue.ToString(), secondValue.ToString());
            }
        }

        e.Handled = true;
    }

    internal static unsafe void OnCloseMenuClick(TermRegistLineDialog* dialog, object sender, System.EventArgs e)
    {
        CloseDialog(dialog);
    }

    internal static unsafe void OnRegisterMenuClick(TermRegistLineDialog* dialog, object sender, System.EventArgs e)
    {
        RegisterSelection(dialog);
    }

    internal static unsafe void OnAddMenuClick(TermRegistLineDialog* dialog, object sender, System.EventArgs e)
    {
        AddSelection(dialog);
    }

    /// <summary>
    /// Maps a country code and an option to 0 or 1. Code 16 follows the option: 1 gives 1, 0 gives
    /// 0, and any other option keeps the default 0. Code 17 always gives 1, code 18 always gives 0,
    /// and any other code gives 0. For example, (16, 1) gives 1, (16, 2) gives 0, and (17, 0) gives
    /// 1.
    /// </summary>
    internal static unsafe byte ResolveCountryFlag(TermRegistLineDialog* dialog, byte country, byte option)
    {
        byte flag = 0;
        switch (country)
        {
            case 16:
                if (option == 1)
                {
                    flag = 1;
                }
                else if (option == 0)
                {
                    flag = 0;
                }

                break;
            case 17:
                flag = 1;
                break;
            case 18:
                flag = 0;
                break;
        }

        return flag;
    }

    /// <summary>
    /// Releases the form handle and zeroes the slot. After this the form is no longer kept alive
    /// through the root, and the getters must not run on it until CreateRoot fills the slot again.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeRoot(TermRegistLineFormRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// The proxy handle lives 4 bytes into the factory. The first call creates a proxy for the
    /// given dialog and stores it; later calls return that same proxy even if a different dialog
    /// pointer is passed. The slot must already hold a handle from CreateRoot.
    /// </summary>
    internal static unsafe TermRegistLineDialog.DelegateProxy GetDelegateProxy(TermRegistLineProxyFactory* factory, TermRegistLineDialog* dialog)
    {
        TermRegistLineProxyRoot* proxyRoot = (TermRegistLineProxyRoot*)((IntPtr)factory + 4);
        if (GetProxy(proxyRoot) == null)
        {
            SetRoot(proxyRoot, new TermRegistLineDialog.DelegateProxy(dialog));
        }

        return GetProxy(proxyRoot);
    }

    /// <summary>
    /// Allocates the empty handle for the terminal-line proxy slot, stored as a 32-bit int like the
    /// other roots. It must run before GetDelegateProxy reads the slot.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe TermRegistLineProxyRoot* CreateRoot(TermRegistLineProxyRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    /// <summary>
    /// Frees the proxy handle and zeroes the slot. GetDelegateProxy cannot be used on this factory
    /// again until CreateRoot runs.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeRoot(TermRegistLineProxyRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Points the existing handle at the proxy. GetDelegateProxy calls this only when the slot's
    /// target is still null.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe TermRegistLineProxyRoot* SetRoot(TermRegistLineProxyRoot* root, TermRegistLineDialog.DelegateProxy proxy)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)proxy;
        return root;
    }

    /// <summary>
    /// Returns null until SetRoot has attached a proxy. GetDelegateProxy relies on that null to
    /// decide when to create one.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe TermRegistLineDialog.DelegateProxy GetProxy(TermRegistLineProxyRoot* root)
    {
        TermRegistLineDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (TermRegistLineDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Identical to GetProxy for the terminal-line proxy root.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe TermRegistLineDialog.DelegateProxy ToProxy(TermRegistLineProxyRoot* root)
    {
        TermRegistLineDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (TermRegistLineDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Reads the terminal-line form from the host's slot at offset 264, the same slot the
    /// terminal-list handlers use.
    /// </summary>
    internal static unsafe WD_ZS10_FORM.FormTermRegistLine GetTermRegistLineControl(TermRegistLineFormHost* host)
    {
        return GetTermRegistLineForm((TermRegistLineFormRoot*)((IntPtr)host + 264));
    }

    /// <summary>
    /// Allocates the empty handle for the terminal-line form slot. SetRoot must attach the form
    /// before any handler reads the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe TermRegistLineFormRoot* CreateRoot(TermRegistLineFormRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    /// <summary>
    /// Retargets the form handle, keeping the form alive for as long as the handle holds it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe TermRegistLineFormRoot* SetRoot(TermRegistLineFormRoot* root, WD_ZS10_FORM.FormTermRegistLine form)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)form;
        return root;
    }

    /// <summary>
    /// Each terminal-list handler calls this to reach the form, so the form slot must be set before
    /// the dialog receives mouse or button events.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe WD_ZS10_FORM.FormTermRegistLine GetTermRegistLineForm(TermRegistLineFormRoot* root)
    {
        WD_ZS10_FORM.FormTermRegistLine form;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        form = (WD_ZS10_FORM.FormTermRegistLine)handle.Target;
        return form;
    }

    /// <summary>
    /// The radio registration dialog also uses the shared map from GetDialogMessageMap.
    /// </summary>
    internal static unsafe MessageMap* GetTermRegistRadioMessageMap()
    {
        return GetDialogMessageMap();
    }

    internal static unsafe void Destroy(TermRegistRadioFrame* frame)
    {
        DestroyDialog((DialogBase*)frame);
    }

    internal static unsafe void DoDataExchange(TermRegistRadioDialog* dialog, DataExchange* exchange)
    {
    }

    internal static unsafe void OnRadioListSelectionChanged(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Register, close, remove and clear forward to radio-specific operations. The list and set
    /// enter and leave handlers, the selection-change handler and the shown handler have empty
    /// bodies, so those events change nothing here.
    /// </summary>
    internal static unsafe void OnRadioRegisterClick(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
        RegisterRadioSelection(dialog);
    }

    internal static unsafe void OnRadioListEnter(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
    }

    internal static unsafe void OnRadioCloseClick(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
        CloseRadioDialog(dialog);
    }

    internal static unsafe void OnRadioListLeave(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
    }

    internal static unsafe void OnRadioRemoveClick(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
        RemoveRadioSelection(dialog);
    }

    internal static unsafe void OnRadioSetEnter(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
    }

    internal static unsafe void OnRadioClearClick(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
        ClearRadioList(dialog);
    }

    internal static unsafe void OnRadioSetLeave(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
    }

    internal static unsafe void OnRadioFormShown(TermRegistRadioDialog* dialog, object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Frees the radio form handle and zeroes the slot so the form is no longer held through it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeRoot(TermRegistRadioFormRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Works like the terminal-line version: the proxy slot is 4 bytes into the factory, and a
    /// proxy is created on the first call only and reused afterwards.
    /// </summary>
    internal static unsafe TermRegistRadioDialog.DelegateProxy GetDelegateProxy(TermRegistRadioProxyFactory* factory, TermRegistRadioDialog* dialog)
    {
        TermRegistRadioProxyRoot* proxyRoot = (TermRegistRadioProxyRoot*)((IntPtr)factory + 4);
        if (GetProxy(proxyRoot) == null)
        {
            SetRoot(proxyRoot, new TermRegistRadioDialog.DelegateProxy(dialog));
        }

        return GetProxy(proxyRoot);
    }

    /// <summary>
    /// Allocates the empty radio proxy handle. It is needed before GetDelegateProxy reads the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe TermRegistRadioProxyRoot* CreateRoot(TermRegistRadioProxyRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeRoot(TermRegistRadioProxyRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Attaches the radio proxy to the existing handle without changing the stored value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe TermRegistRadioProxyRoot* SetRoot(TermRegistRadioProxyRoot* root, TermRegistRadioDialog.DelegateProxy proxy)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)proxy;
        return root;
    }

    /// <summary>
    /// Returns null until a proxy is attached, which is what triggers creation in GetDelegateProxy.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe TermRegistRadioDialog.DelegateProxy GetProxy(TermRegistRadioProxyRoot* root)
    {
        TermRegistRadioDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (TermRegistRadioDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe TermRegistRadioDialog.DelegateProxy ToProxy(TermRegistRadioProxyRoot* root)
    {
        TermRegistRadioDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (TermRegistRadioDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Reads the radio form from the host's slot at offset 264.
    /// </summary>
    internal static unsafe WD_ZS10_FORM.FormTermRegistRadio GetTermRegistRadioControl(TermRegistRadioFormHost* host)
    {
        return GetTermRegistRadioForm((TermRegistRadioFormRoot*)((IntPtr)host + 264));
    }

    /// <summary>
    /// Allocates the empty handle for the radio form slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe TermRegistRadioFormRoot* CreateRoot(TermRegistRadioFormRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe TermRegistRadioFormRoot* SetRoot(TermRegistRadioFormRoot* root, WD_ZS10_FORM.FormTermRegistRadio form)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)form;
        return root;
    }

    /// <summary>
    /// Returns the radio form, or null if SetRoot has not attached one yet.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe WD_ZS10_FORM.FormTermRegistRadio GetTermRegistRadioForm(TermRegistRadioFormRoot* root)
    {
        WD_ZS10_FORM.FormTermRegistRadio form;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        form = (WD_ZS10_FORM.FormTermRegistRadio)handle.Target;
        return form;
    }

    internal static unsafe MessageMap* GetCountryMessageMap()
    {
        return GetDialogMessageMap();
    }

    internal static unsafe void Destroy(CountryFrame* frame)
    {
        DestroyDialog((DialogBase*)frame);
    }

    internal static unsafe void DoDataExchange(CountryDialog* dialog, DataExchange* exchange)
    {
    }

    /// <summary>
    /// The confirm button hands off to ConfirmCountry.
    /// </summary>
    internal static unsafe void OnCountryConfirmClick(CountryDialog* dialog, object sender, System.EventArgs e)
    {
        ConfirmCountry(dialog);
    }

    /// <summary>
    /// Selects the combo item whose value matches the country stored as an int 268 bytes into the
    /// dialog. The int is compared as a uint, so -1 would match only an item value of 4294967295.
    /// The scan stops at the first match. With no match or an empty list, the selected index stays
    /// as it was.
    /// </summary>
    internal static unsafe void SelectCurrentCountry(CountryDialog* dialog)
    {
        CountryFormRoot* formRoot = (CountryFormRoot*)((IntPtr)dialog + 264);
        int itemCount = GetCountryForm(formRoot).CbCountry.Items.Count;
        int* currentCountry = (int*)((IntPtr)dialog + 268);
        for (int index = 0; index < itemCount; index++)
        {
            // Every item must be a CbDataValue, or the cast throws InvalidCastException. The form
            // is looked up through its handle on every pass.
            if (((WD_ZS10_FORM.CbDataValue)GetCountryForm(formRoot).CbCountry.Items[index]).GetValue == (uint)(*currentCountry))
            {
                GetCountryForm(formRoot).CbCountry.SelectedIndex = index;
                break;
            }
        }
    }

    /// <summary>
    /// Frees the country form handle and zeroes the slot; the form is no longer held through the
    /// root afterwards.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeRoot(CountryFormRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Allocates the empty country proxy handle, stored as a 32-bit int.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe CountryProxyRoot* CreateRoot(CountryProxyRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeRoot(CountryProxyRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Points the existing country proxy handle at the given proxy.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe CountryProxyRoot* SetRoot(CountryProxyRoot* root, CountryDialog.DelegateProxy proxy)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)proxy;
        return root;
    }

    /// <summary>
    /// Returns the country proxy, or null before SetRoot has run.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe CountryDialog.DelegateProxy GetProxy(CountryProxyRoot* root)
    {
        CountryDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (CountryDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Identical to GetProxy for the country proxy root.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe CountryDialog.DelegateProxy ToProxy(CountryProxyRoot* root)
    {
        CountryDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (CountryDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Allocates the empty handle for the country form slot that SelectCurrentCountry later reads.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe CountryFormRoot* CreateRoot(CountryFormRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe CountryFormRoot* SetRoot(CountryFormRoot* root, WD_ZS10_FORM.FormCountry form)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)form;
        return root;
    }

    /// <summary>
    /// SelectCurrentCountry reads the combo box through this getter, so the form must be attached
    /// first.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe WD_ZS10_FORM.FormCountry GetCountryForm(CountryFormRoot* root)
    {
        WD_ZS10_FORM.FormCountry form;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        form = (WD_ZS10_FORM.FormCountry)handle.Target;
        return form;
    }

    /// <summary>
    /// Returns the pointer it is given without touching the memory. Destruct below does nothing, so
    /// a Construct and Destruct pair leaves the state unchanged.
    /// </summary>
    internal static unsafe NativeState* Construct(NativeState* state)
    {
        return state;
    }

    internal static unsafe void Destruct(NativeState* state)
    {
    }

    internal static unsafe void Invoke(CommandInvoker* invoker)
    {
        InvokeCommand();
    }

    internal static unsafe MessageMap* GetFirmwareUpdateLineMessageMap()
    {
        return GetDialogMessageMap();
    }

    internal static unsafe void Destroy(FirmwareUpdateLineFrame* frame)
    {
        DestroyDialog((DialogBase*)frame);
    }

    internal static unsafe void DoDataExchange(FirmwareUpdateLineDialog* dialog, DataExchange* exchange)
    {
    }

    /// <summary>
    /// The line update, close, browse and refresh buttons each forward to one operation.
    /// </summary>
    internal static unsafe void OnLineUpdateClick(FirmwareUpdateLineDialog* dialog, object sender, System.EventArgs e)
    {
        ExecuteLineUpdate(dialog);
    }

    internal static unsafe void OnLineCloseClick(FirmwareUpdateLineDialog* dialog, object sender, System.EventArgs e)
    {
        CloseLineUpdate(dialog);
    }

    internal static unsafe void OnLineBrowseClick(FirmwareUpdateLineDialog* dialog, object sender, System.EventArgs e)
    {
        BrowseLineFirmware(dialog);
    }

    internal static unsafe void OnLineRefreshClick(FirmwareUpdateLineDialog* dialog, object sender, System.EventArgs e)
    {
        RefreshLineTerminals(dialog);
    }

    /// <summary>
    /// Frees the line-update form handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeRoot(FirmwareUpdateLineFormRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Allocates the empty line-update proxy handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe FirmwareUpdateLineProxyRoot* CreateRoot(FirmwareUpdateLineProxyRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeRoot(FirmwareUpdateLineProxyRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Attaches the line-update proxy to the existing handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe FirmwareUpdateLineProxyRoot* SetRoot(FirmwareUpdateLineProxyRoot* root, FirmwareUpdateLineDialog.DelegateProxy proxy)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)proxy;
        return root;
    }

    /// <summary>
    /// Returns the line-update proxy, or null before SetRoot has run.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe FirmwareUpdateLineDialog.DelegateProxy GetProxy(FirmwareUpdateLineProxyRoot* root)
    {
        FirmwareUpdateLineDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (FirmwareUpdateLineDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Identical to GetProxy for the line-update proxy root.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe FirmwareUpdateLineDialog.DelegateProxy ToProxy(FirmwareUpdateLineProxyRoot* root)
    {
        FirmwareUpdateLineDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (FirmwareUpdateLineDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Allocates the empty handle for the line-update form slot.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe FirmwareUpdateLineFormRoot* CreateRoot(FirmwareUpdateLineFormRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe FirmwareUpdateLineFormRoot* SetRoot(FirmwareUpdateLineFormRoot* root, WD_ZS10_FORM.FormFirmwareUpdateLine form)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)form;
        return root;
    }

    /// <summary>
    /// Returns the line-update form held by the root, or null if none has been attached.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe WD_ZS10_FORM.FormFirmwareUpdateLine GetFirmwareUpdateLineForm(FirmwareUpdateLineFormRoot* root)
    {
        WD_ZS10_FORM.FormFirmwareUpdateLine form;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        form = (WD_ZS10_FORM.FormFirmwareUpdateLine)handle.Target;
        return form;
    }

    /// <summary>
    /// The firmware menu also uses the shared map from GetDialogMessageMap.
    /// </summary>
    internal static unsafe MessageMap* GetFirmUpdateMenuMessageMap()
    {
        return GetDialogMessageMap();
    }

    internal static unsafe void Destroy(FirmUpdateMenuFrame* frame)
    {
        DestroyDialog((DialogBase*)frame);
    }

    internal static unsafe void DoDataExchange(FirmUpdateMenuDialog* dialog, DataExchange* exchange)
    {
    }

    /// <summary>
    /// Intercepts one kind of message before normal dispatch: when the int 4 bytes into the message
    /// is 256 and the int 8 bytes in is 13, the message is consumed and 1 is returned. Every other
    /// message goes to BasePreTranslateMessage, whose result is returned unchanged.
    /// </summary>
    internal static unsafe int PreTranslateMessage(FirmUpdateMenuDialog* dialog, WindowMessage* message)
    {
        bool goNext = false;
        if (256 == *(int*)((IntPtr)message + 4) && *(int*)((IntPtr)message + 8) == 13)
        {
            FirmUpdateMenuFormRoot* formRoot = (FirmUpdateMenuFormRoot*)((IntPtr)dialog + 264);
            // The radio-update button is checked first, then the line-update button, so whichever
            // of them has focus decides which update opens.
            if (GetFirmUpdateMenuForm(formRoot).BtnUpdateRadio.Focused)
            {
                OpenRadioUpdate(dialog);
            }
            else if (GetFirmUpdateMenuForm(formRoot).BtnUpdateLine.Focused)
            {
                OpenLineUpdate(dialog);
            }
            else
            {
                // GetKeyState returns a negative value while the queried key is down, so goNext is
                // true only while key 16 is up. SelectNextControl then moves forward from the
                // active control, or backward when the key is down, following tab stops, entering
                // nested controls and wrapping at the ends.
                if (GetKeyState(16) >= 0)
                {
                    goNext = true;
                }

                WD_ZS10_FORM.FormFirmUpdateMenu menuForm = GetFirmUpdateMenuForm(formRoot);
                ((System.Windows.Forms.Control)GetFirmUpdateMenuForm(formRoot)).SelectNextControl(((System.Windows.Forms.ContainerControl)menuForm).ActiveControl, goNext, true, true, true);
            }

            return 1;
        }

        return BasePreTranslateMessage((ManagedDialogBase*)dialog, message);
    }

    /// <summary>
    /// Hovering a button makes it the form's active control, which focuses it. The intercepted
    /// message in PreTranslateMessage then acts on the hovered button.
    /// </summary>
    internal static unsafe void OnUpdateLineHover(FirmUpdateMenuDialog* dialog, object sender, System.EventArgs e)
    {
        FirmUpdateMenuFormRoot* formRoot = (FirmUpdateMenuFormRoot*)((IntPtr)dialog + 264);
        WD_ZS10_FORM.FormFirmUpdateMenu menuForm = GetFirmUpdateMenuForm(formRoot);
        ((System.Windows.Forms.ContainerControl)GetFirmUpdateMenuForm(formRoot)).ActiveControl = (System.Windows.Forms.Control)menuForm.BtnUpdateLine;
    }

    internal static unsafe void OnUpdateRadioHover(FirmUpdateMenuDialog* dialog, object sender, System.EventArgs e)
    {
        FirmUpdateMenuFormRoot* formRoot = (FirmUpdateMenuFormRoot*)((IntPtr)dialog + 264);
        WD_ZS10_FORM.FormFirmUpdateMenu menuForm = GetFirmUpdateMenuForm(formRoot);
        ((System.Windows.Forms.ContainerControl)GetFirmUpdateMenuForm(formRoot)).ActiveControl = (System.Windows.Forms.Control)menuForm.BtnUpdateRadio;
    }

    /// <summary>
    /// Clicking the radio-update button opens the radio update, the same result as the key path
    /// when that button has focus.
    /// </summary>
    internal static unsafe void OnUpdateRadioClick(FirmUpdateMenuDialog* dialog, object sender, System.EventArgs e)
    {
        OpenRadioUpdate(dialog);
    }

    /// <summary>
    /// Frees the menu form handle and zeroes the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeRoot(FirmUpdateMenuFormRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Allocates the empty menu proxy handle, stored as a 32-bit int.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe FirmUpdateMenuProxyRoot* CreateRoot(FirmUpdateMenuProxyRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeRoot(FirmUpdateMenuProxyRoot* root)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Attaches the menu proxy to the existing handle without changing the stored value.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe FirmUpdateMenuProxyRoot* SetRoot(FirmUpdateMenuProxyRoot* root, FirmUpdateMenuDialog.DelegateProxy proxy)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)proxy;
        return root;
    }

    /// <summary>
    /// Returns the menu proxy, or null before SetRoot has run.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe FirmUpdateMenuDialog.DelegateProxy GetProxy(FirmUpdateMenuProxyRoot* root)
    {
        FirmUpdateMenuDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (FirmUpdateMenuDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Identical to GetProxy for the menu proxy root.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe FirmUpdateMenuDialog.DelegateProxy ToProxy(FirmUpdateMenuProxyRoot* root)
    {
        FirmUpdateMenuDialog.DelegateProxy proxy;
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        proxy = (FirmUpdateMenuDialog.DelegateProxy)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Allocates the empty handle for the menu form slot that PreTranslateMessage and the hover
    /// handlers read.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe FirmUpdateMenuFormRoot* CreateRoot(FirmUpdateMenuFormRoot* root)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = handlePtr.ToInt32();
        return root;
    }

    /// <summary>
    /// Attaches the menu form. This must happen before any key or hover event reaches the dialog,
    /// because those handlers call members on the form.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe FirmUpdateMenuFormRoot* SetRoot(FirmUpdateMenuFormRoot* root, WD_ZS10_FORM.FormFirmUpdateMenu form)
    {
        IntPtr handlePtr = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Target = (object)form;
        return root;
    }
}
