/*
 * Works as the presenter for a console view: on initialization it fills the view's filter list
 * with the names of the ConsoleTypeEnum values, and it passes messages on to the view with a color
 * chosen by message type and the current time in front. If the view says the call must be invoked
 * onto its thread, the raw entry and type go to the view's invoke method instead.
 */
#region

using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.ConsoleDisplay;
using ZendaRex.Helper.Enums;

#endregion

namespace MeltaRex.Desktop.Ui.Views.Console
{
    public class ConsolePresenter : MeltaRexAbstractPresenter
    {
        public override void InitalizeControl()
        {
            LoadFilters();
        }

        private void LoadFilters()
        {
            var categories = new System.Collections.Generic.List<string>();
            // Each enum name becomes one filter entry, in the order the helper returns them.
            foreach (string file in Helper.Convert_Enum_To_String_Array(typeof (ConsoleTypeEnum)))
                categories.Add(file);
            ((UcConsoleView) View).AddFilters(categories);
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
        }

        public void WriteMessage(string message, ConsoleTypeEnum typeEnum)
        {
            AddConsoleLine(message, typeEnum);
        }

        public void ClearConsole()
        {
            ((UcConsoleView)View).ClearConsole();
        }

        public void AddConsoleLine(string entry, ConsoleTypeEnum typeEnum )
        {
            bool isDateStamped = true;
            // Off the view's thread the entry is handed over unformatted, so the color and
            // timestamp below are only applied when no invoke is required.
            if (((UcConsoleView)View).IsLogDisplayInvokeRequired())
            {
                ((UcConsoleView)View).AppendConsoleLineWithInvoke(entry, typeEnum);
            }
            else
            {
                System.Drawing.Color color = System.Drawing.Color.White;
                switch (typeEnum)
                {
                        case ConsoleTypeEnum.Information :
                        color = System.Drawing.Color.Yellow;
                        break;
                        case ConsoleTypeEnum.SuccessfulPayload :
                        color = System.Drawing.Color.DeepSkyBlue;
                        break;
                        case ConsoleTypeEnum.Warning :
                        color = System.Drawing.Color.GreenYellow;
                        break;
                        case ConsoleTypeEnum.Question :
                        color = System.Drawing.Color.Orange;
                        break;
                        case ConsoleTypeEnum.Error :
                        color = System.Drawing.Color.Red;
                        break;
                        case ConsoleTypeEnum.SubEntry :
                        color = System.Drawing.Color.DarkTurquoise;
                        break;
                        case ConsoleTypeEnum.ToDo :
                        color = System.Drawing.Color.White;
                        break;
                }

                if (isDateStamped)
                    ((UcConsoleView)View).AppendConsoleLine(System.DateTime.Now + " ->  " + entry, color);
                else
                    ((UcConsoleView)View).AppendConsoleLine("-> " + entry, color);
            }
        }
    }
}
