/*
 * A presenter that is given the main form to work with.
 */
namespace Mars.inPhoto.Core.UI
{
	public interface IMainFormPresenter
	{		
		void SetMainForm(IMainForm form);
	}
}
