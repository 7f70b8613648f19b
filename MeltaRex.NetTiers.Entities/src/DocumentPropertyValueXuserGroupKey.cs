using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
namespace MeltaRex.NetTiers.Entities
{
}
