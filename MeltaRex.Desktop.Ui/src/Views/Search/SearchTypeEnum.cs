
/*
 * Kind of search in effect; None is 0, the default.
 */
namespace MeltaRex.Desktop.Ui.Views.Search
{
	enum SearchTypeEnum
	{
		None,
		Full_Search,
		Detailed_Search
	}
}
