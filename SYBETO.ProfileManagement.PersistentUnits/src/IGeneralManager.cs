/*
 * Handlers a general manager exposes for action requests and message notifications, both in
 * event-handler form.
 */
using System;

namespace SYBETO.ProfileManagement.PersistentUnits
{
	public interface IGeneralManager
	{
		void PerformAction(object sender, EventArgs e);
		void OnXMessage(object sender, EventArgs e);
	}
}
