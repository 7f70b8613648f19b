/*
 * Describes built-in document-info properties by system name, each with a default value, a display
 * name, an ADODB data type and an invalid-value holder. Each DocInfoPropTypes instance builds its
 * own dictionary. The dictionary holds only the Document ID entry, and only its display name is
 * set.
 */
namespace MeltaRex.Domain.Docs.Entities.Utilities
{
    using Consts;
    using MeltaRex.Domain.InvalidValue;
    using System.Collections.Generic;
    using ADODB;

    internal class DocInfoPropTypes
    {
        internal Dictionary<string, DocInfoPropTypeSetting> DocInfoPropTypeSettings =
            new Dictionary<string, DocInfoPropTypeSetting>
            {
                {
                    DocInfoConsts.DOCUMENT_ID_TYPE_SYSTEM_NAME,
                    new DocInfoPropTypeSetting
                    {
                        DisplayName = DocInfoConsts.DOCUMENT_ID_TYPE_DISPLAY_NAME
                    }
                }
            };

    }
    internal class DocInfoPropTypeSetting
    {
        /// <summary>
        /// Fields left unset keep their defaults, so DefaultValue and InvalidValue are null for the
        /// Document ID entry.
        /// </summary>
        internal string DefaultValue;

        internal string DisplayName;

        internal DataTypeEnum DataType;

        internal InvalidValueConsts InvalidValue;
    }

    internal class DocInfoUtilites
    {
    }
}
