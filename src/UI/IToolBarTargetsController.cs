/*
 * Loads targets into the toolbar from a target-tolerance wrapper and maps from patch signature to
 * target colour. One overload takes both front and back maps, and the other takes only the front
 * map.
 */
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
namespace ATSII.UI
{
    public interface IToolBarTargetsController
    {
        void LoadTargets(TarTolsWrapper ttWrapper, Dictionary<ColorBar.TPatchSignature, TargetColor> tcMapFront, Dictionary<ColorBar.TPatchSignature, TargetColor> tcMapBack);
        void LoadTargets(TarTolsWrapper ttWrapper, Dictionary<ColorBar.TPatchSignature, TargetColor> tcMapFront);
    }
}
