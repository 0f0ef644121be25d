/*
 * Declares one parameterless Localize method for implementing types to provide.
 */
namespace Aldetec.Protron.Logic.Structures
{
  using Aldetec.Protron.Logic.Resources;
  
  internal interface ILocalizeable {
    
    void Localize();
  }
}
