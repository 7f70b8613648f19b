using System;
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.LanraDor;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.LanraDor
{
	/// <summary>
	/// Validation action: an index value passes only if it is a UMRN, an uppercase letter from A to
	/// L (excluding I) followed by 7 digits whose value mod 11 maps to that letter.
	/// </summary>
	class LanraDorUMRNChecksumValidation : ActionClass
	{
		internal LanraDorUMRNChecksumValidation()
		{
			WorkflowActionEnumData = WorkflowActionEnumList.LanraDor_UMRN_Checksum_Validation;
			Name = "LanraDor_UMRN_Checksum_Validation";
		}

		public override object RunCodeBlock(TriggerClass trigger)
		{
			// Only index-change triggers are validated; any other trigger returns null rather than
			// a result.
			if (!CheckTriggersAreCompatible(trigger))
				return null;

			PropValueAndType propValueNew = null;

			var listPropValNew = new List<PropValueAndType>();
			if (trigger is AfterIndexChangedTriggerClass)
				listPropValNew.Add(((AfterIndexChangedTriggerClass)trigger).IndexChanged);

			if (listPropValNew.Count == 0)
				return null;

			var propValueAndType = listPropValNew[0];

			// check it is a valid umrn number
			if (IsUMRNValid(propValueAndType.Value_Display_Name))
				return new ValidatePropertyResult {IsLegal = true};
			return new ValidatePropertyResult {IsLegal = false};
		}

		private bool IsUMRNValid(string umrn)
		{
			try
			{
				// Trim is applied first, so surrounding spaces do not affect the length check of
				// 8.
				umrn = umrn.Trim();

				// UMRN logic
				// 1st letter is alpha - A to L, but not I
				// the next 7 characters are digits; their value modulo 11 gives the expected first letter

				if (umrn.Length != 8)
					throw new WorkflowException("Umrn is not the correct length. Should be a letter with 7 digits.");

				// the first letter must be between A to L
				var firstLetter = umrn[0];
				if (!char.IsLetter(firstLetter))
					throw new WorkflowException("Umrn prefix is not a letter.");

				if (char.IsLower(firstLetter))
					throw new WorkflowException("Umrn prefix must be uppercase.");

				// the letter cannot be I and greater than L
				if (firstLetter == 'I' || firstLetter > 'L')
					throw new WorkflowException("Umrn prefix is invalid. Must be before 'M' and not 'I'");

				// get the other 7 letters
			var numbers = umrn.Substring(1, 7);
			int iNums;
			// TryParse also accepts a sign, so "+123456" or "-123456" passes as 7 characters; 7
			// digits always fit in an int.
			if (!int.TryParse(numbers, out iNums))
				throw new WorkflowException("Umrn 7 digit number after prefix letter is not a number.");

				// remainder of the number divided by 11
				var weightedSum = iNums%11;

				// get the checksum letter for the remainder
				char checksum = ' ';
				switch (weightedSum)
				{
					case 0:
						checksum = 'A';
						break;
					case 1:
						checksum = 'B';
						break;
					case 2:
						checksum = 'C';
						break;
					case 3:
						checksum = 'D';
						break;
					case 4:
						checksum = 'E';
						break;
					case 5:
						checksum = 'F';
						break;
					case 6:
						checksum = 'G';
						break;
					case 7:
						checksum = 'H';
						break;
					case 8:
						checksum = 'J';
						break;
					case 9:
						checksum = 'K';
						break;
					case 10:
						checksum = 'L';
						break;
				}

				// the checksum letter must match the first letter
				if (firstLetter != checksum)
					throw new WorkflowException("Checksum does not match prefix letter.");
			}
			catch (WorkflowException ex)
			{
				// Each failure reason is shown to the user here, and the value is reported as not
				// legal.
				MessageManager.Show_Information(ex.Message);
				return false;
			}
			return true;
		}

		private Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
		{
			var documentIdInfoAddedTrigger = (AfterSavingADocumentIntoPelsaRioTrigger)trigger;
			return documentIdInfoAddedTrigger.DocumentInfoAdded;
		}

		private bool CheckTriggersAreCompatible(TriggerClass trigger)
		{
			if (!(trigger is AfterIndexChangedTriggerClass))
				return false;

			return true;
		}
	}
}
