/*
 * Supplies colour bar tab page panels by delegating to a nested factory built on
 * TypeConstructorFactoryCultureSpecific for the PnlColorbarTabPage type. The outer class owns one
 * nested factory, forwards Initialize to it and casts whatever GetCreatedType returns to the panel
 * type.
 */
using AlraLio.Utility;
using ATSII.View.JobSetup.Colorbars;

namespace ATSII.ColorBars
{
    public class ColorBarTabPageFactory
    {
        ColorBarsTabPageTypeConstructorFactory m_typeConstructorFactory;

        public ColorBarTabPageFactory()
        {
            m_typeConstructorFactory = new ColorBarsTabPageTypeConstructorFactory();
        }

        public void Initialize()
        {
            m_typeConstructorFactory.Initialize();
        }

        public virtual PnlColorbarTabPage CreateScaledColorBarsTabPage()
        {
            // The cast throws InvalidCastException if the factory yields an object of another
            // type.
            return (PnlColorbarTabPage)m_typeConstructorFactory.GetCreatedType();
        }

        class ColorBarsTabPageTypeConstructorFactory : TypeConstructorFactoryCultureSpecific
        {
            public ColorBarsTabPageTypeConstructorFactory()
                : base(typeof(PnlColorbarTabPage))
            { }

            /// <summary>
            /// Gives each created panel its application-specific setup through
            /// SetupForSpecificAppType.
            /// </summary>
            protected override void DoExtraConfiguration(object obj)
            {
                ((PnlColorbarTabPage)obj).SetupForSpecificAppType();
            }
        }
    }
}
