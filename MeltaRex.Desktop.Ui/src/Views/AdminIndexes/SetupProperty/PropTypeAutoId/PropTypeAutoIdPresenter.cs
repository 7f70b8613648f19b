/*
 * Shows every DocumentPropertyTypeAutoId record in the view's AutoIds grid on initialize and
 * refresh, and saves an edited list back. Each call builds its own service.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;


namespace MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupProperty.PropTypeAutoId
{
	public class PropTypeAutoIdPresenter : MeltaRexAbstractPresenter
	{
		public UcPropTypeAutoIdView GetView()
		{
			// The base View is cast directly, so any other view type makes this throw
			// InvalidCastException.
			return (UcPropTypeAutoIdView) View;
		}


		public override void InitalizeControl()
		{
			LoadGrid();
		}

		private void LoadGrid()
		{
			TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId> items = GetGridItems();
			GetView().AutoIds.DataSource = items;
		}

		internal TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId> GetGridItems()
		{
			DocumentPropertyTypeAutoIdService service = new DocumentPropertyTypeAutoIdService();

			TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId> itemsOut = service.GetAll();

			return itemsOut;
		}


		public override void RefreshControl()
		{
			LoadGrid();
		}

		public override void ReInitalizeControl()
		{
		}

		public void SaveItems(TList<MeltaRex.NetTiers.Entities.DocumentPropertyTypeAutoId> items)
		{
			var service = new DocumentPropertyTypeAutoIdService();

			service.Save(items);
		}
	}
}
