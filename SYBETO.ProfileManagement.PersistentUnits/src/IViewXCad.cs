/*
 * Copies state between editable view fields and the model, in either direction.
 */
namespace SYBETO.ProfileManagement.PersistentUnits
{
	public interface IViewXCad
	{
		void FromViewToModel();

		void FromModelToView();
	}
}
