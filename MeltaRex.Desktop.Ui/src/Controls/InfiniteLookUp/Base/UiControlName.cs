/*
 * Defines an attribute, allowed on any target, that keeps a name string in a private field with no
 * accessor.
 */
using System;
using System.Linq;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base
{
    [AttributeUsage(AttributeTargets.All)]
    public class UiControlName : Attribute
    {
        private string name;

        public UiControlName(string name)
        {
            this.name = name;
        }

    }
}
