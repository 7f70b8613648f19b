namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// 	TextCasingEnumServiceBase
	/// </summary>
	[System.CLSCompliant(true)]
	public partial class TextCasingEnumService : TextCasingEnumServiceBase
	{
	}
}
