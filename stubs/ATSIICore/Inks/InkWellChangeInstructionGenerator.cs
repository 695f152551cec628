// Replacement for the maker's ATSIICore.Inks.InkWellChangeInstructionGenerator, written from this program's calls.
using System.Collections;

namespace ATSIICore.Inks
{
    /// <summary>Compares the ink wells of a job before and after editing and lists the wells whose ink changed.</summary>
    public class InkWellChangeInstructionGenerator
    {
        public InkWellChangeInstructionGenerator()
        {
        }

        /// <summary>One change: the well, the ink it held and the ink it holds now (either may be null).</summary>
        public class InkWellChangeInstruction
        {
            internal InkWellChangeInstruction(int iInkWellNumber, Ink oldInk, Ink newInk)
            {
                InkWellNumber = iInkWellNumber;
                OldInk = oldInk;
                NewInk = newInk;
            }

            public int InkWellNumber { get; private set; }
            public Ink OldInk { get; private set; }
            public Ink NewInk { get; private set; }
        }

        /// <summary>The changes, one per well whose ink (name, library or unique name) differs, in well order.</summary>
        public ArrayList Generate(InkWellsInterface oldInkWells, InkWellsInterface newInkWells)
        {
            ArrayList instructions = new ArrayList();
            int iStart = System.Math.Min(oldInkWells.StartLocation, newInkWells.StartLocation);
            int iEnd = System.Math.Max(oldInkWells.StartLocation + oldInkWells.NumberOfInkWells,
                                       newInkWells.StartLocation + newInkWells.NumberOfInkWells);
            for (int iInkWell = iStart; iInkWell < iEnd; iInkWell++)
            {
                Ink oldInk = oldInkWells.GetInk(iInkWell);
                Ink newInk = newInkWells.GetInk(iInkWell);
                if (!IsSameInk(oldInk, newInk))
                {
                    instructions.Add(new InkWellChangeInstruction(iInkWell, oldInk, newInk));
                }
            }
            return instructions;
        }

        private static bool IsSameInk(Ink a, Ink b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            return a.GetColorName() == b.GetColorName() && a.GetColorGroupName() == b.GetColorGroupName() &&
                   a.InkUniqueName == b.InkUniqueName;
        }
    }
}
