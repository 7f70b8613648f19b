/*
 * Defines an index-value input control: callers fill it with IoItemIndexValue items, select or add
 * values, and read back its text or a matching cached value. It also covers focus, visibility,
 * text selection and settings updates. Enter and text-changed handlers go through paired
 * Hook/UnHook methods, so a handler is removed by passing the same delegate instance that attached
 * it.
 */
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Domain.Relational;
using System;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls
{
    internal interface IIndexToolControl
    {
        void SetItems(List<IoItemIndexValue> lstTypeValues, bool populateAll, int totalNumberOfProperties);

        void Set_Selected_Item(IoItemIndexValue item);

        string GetText();

        void Show();

        /// <summary>
        /// Two lookups of the cached value: this one matches on the displayed text, the next on the
        /// selected item.
        /// </summary>
        IoItemIndexValue GetCacheIndexValueByText();

        IoItemIndexValue GetCacheIndexValueByItem();

        void UnHookOnEnterEvent(EventHandler ev);

        void HookOnEnterEvent(EventHandler ev);

        void UnHookOnTextChangedEvent(EventHandler ev);

        void HookOnTextChangedEvent(EventHandler ev);

        void Hide();

        void SetSelectedItemToFirstInList();

        void SetSelectedItemById(long valueId);

        void AddAndSelectValue(IoItemIndexValue item);

        /// <summary>
        /// Checks whether a display name already exists, ignoring case.
        /// </summary>
        bool DoesDisplayNameExistNoCase(string p);

        void ClearItems();

        IoItemIndexValue GetFirstItem();

        IoItemIndexValue GetFirstNonBlankItem();

        IoItemIndexValue GetVisibleItem();

        void SetText(string selectedText);

        void SetCursorToEndOfText();

        void SetFocus();

        bool HasFocus();

        List<IoItemIndexValue> GetItems();

        void UpdateSettings(IndexToolSettingsBase settings);

        void SelectAllText();
    }
}
