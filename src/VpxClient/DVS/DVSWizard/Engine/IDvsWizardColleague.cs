/*
 * Lets a wizard participant be given the mediator it works through.
 */
namespace VpxClient.DVS.DVSWizard.Engine
{
   internal interface IDvsWizardColleague
   {
      IDvsWizardMediator DvsWizardMediator { get; set; }
   }
}
