/*
 * Contract pairing a save operation with a plausibility check that returns found errors.
 */
namespace Aldetec.Protron.Logic.Structures
{
  using Aldetec.Components.WinControls;
  using System.Collections.Generic;
  
  internal interface IWithDBData {
    
    void saveDBData();
    
    /// <summary>
    /// Because the list is passed by ref, an implementation may replace the caller's list, not just
    /// add to it.
    /// </summary>
    List<PlausibilityError> findPlausibilityErrors(string strBaseErrorText, ref List<IValidateableControl> lstPlausibleControls);
  }
}
