/*
 * Loads the given file into a new container and returns that container's partial menu file list.
 */
using System.Collections.Generic;

namespace SYBETO.ProfileManagement.Cuix
{
	public class CuiBroker
	{
		public IList<string> GetPMF(string fileFN)
		{
			CustSectionContainerCUI custCUI = new CustSectionContainerCUI();

			custCUI.Load(fileFN);

			return custCUI.GetPartialMenuFiles();
		}

	}
}
