/*
 * Holds the address of the local mock endpoint that the Advantage tests call to resolve package
 * number details.
 */
using FastMember;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.Setup;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropTypes.UseCases;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.Workflow;
using MeltaRex.Domain.Workflow.ActionCodeBlock;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using Newtonsoft.Json;
using NUnit.Framework;
using PropValue = MeltaRex.Domain.PropValues.Entities.PropValue;

namespace MeltaRex.Desktop.Ui.Tests.Setup.Custom.Advantage
{
    internal class AdvantageSettings
    {
        /// <summary>
        /// AdvantageSetup registers its external datasource with this same URL written as a literal
        /// rather than through this constant, so changing the address here needs the same change
        /// there.
        /// </summary>
        public const string MockEndPointUrl = "http://localhost/mockclient/PhoenixResolvePackageNumberDetails";
    }
}
