/*
 * Creates a fixed set of ten classification dimensions in the dimension store and can remove them
 * again. Each nested template subclass sets a Guid, a symbol, a display name, and either a CLR
 * value type or an element kind. AddHmDimension looks up the Guid and saves a new
 * CClasificationDimension only when none exists, so running a Prepare method again adds nothing
 * twice. Three Prepare methods add the dimensions in groups of six, two and two, and
 * UnprepareHmDimensions looks up all ten by Guid and removes the ones it finds.
 */
namespace Forte.Modules.Administration.TALSAZO
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Lorvomex.Common.Defs;
    using Lorvomex.Common.StructTree.Struct;

    static public class DocumentHmDimensioning
    {
        static public class Dimensions
        {
            /// <summary>
            /// Holds the values that AddHmDimension copies one for one into a
            /// CClasificationDimension. Subclasses only choose the constructor arguments, and every
            /// other field keeps its default here.
            /// </summary>
            public class JPK_template
            {
                public Guid Guid;
                public string Symbol;
                public string Name;
                public Type Type;
                public IIdentifier ElementKind;
                public object DefaultValue;
                /// <summary>
                /// No constructor in this class sets Active or DefaultValue. The Prepare methods
                /// pass fresh instances straight to AddHmDimension, so every dimension they create
                /// is saved with Active false and DefaultValue null, while Visible is saved as
                /// true.
                /// </summary>
                public bool Active;
                public bool Visible = true;

                /// <summary>
                /// argElementKind defaults to null. Of the subclasses shown, only JPK_MarzaTowary
                /// supplies one, so every other dimension is saved with a null ElementKind.
                /// </summary>
                public JPK_template(Guid argGuid, string argSymbol, string argName, Type argType, IIdentifier argElementKind = null)
                {
                    this.Guid = argGuid;
                    this.Symbol = argSymbol;
                    this.Name = argName;
                    this.Type = argType;
                    this.ElementKind = argElementKind;
                }
            }

            public class JPK_PrzyczynaZwUstawa : JPK_template
            {
                public JPK_PrzyczynaZwUstawa() :
                    base(Definition.Guid, "JPK_PrzyczynaZwUstawa", "Przyczyna zwolnienia z VAT - Przepis ustawy o VAT", typeof(string))
                { }

                /// <summary>
                /// The constructor passes this same Guid to the base. Because Definition is static,
                /// UnprepareHmDimensions can read the Guid without creating an instance, and that
                /// Guid matches the Id that AddHmDimension saved.
                /// </summary>
                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{FA7AB91E-F775-4B33-9A02-80E2C5221EBB}");
                }
            }

            public class JPK_PrzyczynaZwDyrektywa : JPK_template
            {
                public JPK_PrzyczynaZwDyrektywa() :
                    base(Definition.Guid, "JPK_PrzyczynaZwDyrektywa", "Przyczyna zwolnienia z VAT - Przepis dyrektywy 2006/112/WE", typeof(string))
                { }

                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{53A5FC6D-EA55-45B1-A629-8D17F1F0F67B}");
                }
            }

            public class JPK_PrzyczynaZwInna : JPK_template
            {
                public JPK_PrzyczynaZwInna() :
                    base(Definition.Guid, "JPK_PrzyczynaZwInna", "Przyczyna zwolnienia z VAT - Inna podstawa prawna", typeof(string))
                { }

                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{C756D389-BADF-45FC-9C55-EA053E7A9011}");
                }
            }
            public class JPK_DataDopDoUzytku : JPK_template
            {
                public JPK_DataDopDoUzytku() :
                    base(Definition.Guid, "JPK_DataDopDoUzytku", "Nowy środek transportu - Data dopuszczenia do użytku", typeof(DateTime))
                { }

                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{EE9B4F11-F9EC-4A10-B06C-E6929EFEF2F0}");
                }
            }
            /// <summary>
            /// Mileage and, in the next class, hours of use are typed as int, while the approval
            /// date above is typed as DateTime.
            /// </summary>
            public class JPK_PrzebiegPojazdu : JPK_template
            {
                public JPK_PrzebiegPojazdu() :
                    base(Definition.Guid, "JPK_PrzebiegPojazdu", "Nowy środek transportu - Przebieg pojazdu", typeof(int))
                { }

                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{1C9A8162-F00E-4E05-817F-37C28E236C21}");
                }
            }
            public class JPK_LiczbaGodzinUzywania : JPK_template
            {
                public JPK_LiczbaGodzinUzywania() :
                    base(Definition.Guid, "JPK_LiczbaGodzinUzywania", "Nowy środek transportu - Liczba godzin używania", typeof(int))
                { }

                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{09C37CBA-C370-4EEC-982D-DFBBA4002323}");
                }
            }
            public class JPK_OkresFaKorygowanej : JPK_template
            {
                public JPK_OkresFaKorygowanej() :
                    base(Definition.Guid, "JPK_OkresFaKorygowanej", "Korekta zbiorcza - Okres faktury korygowanej", typeof(string))
                { }

                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{C1EE70FE-B40E-4C32-877B-BB293D6FEE44}");
                }
            }
            public class JPK_TransakcjaTrojstronna : JPK_template
            {
                public JPK_TransakcjaTrojstronna() :
                    base(Definition.Guid, "JPK_TransakcjaTrojstronna", "Transakcja trójstronna", typeof(bool))
                { }

                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{C1F07FE4-32DE-4234-84B3-E6C1A4627295}");
                }
            }
            public class JPK_MarzaTurystyka : JPK_template
            {
                public JPK_MarzaTurystyka() :
                    base(Definition.Guid, "JPK_MarzaTurystyka", "Procedura marży - usługi turystyki", typeof(bool))
                { }

                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{909F348F-BA8A-411C-B63A-12B0A5776A5E}");
                }
            }
            /// <summary>
            /// This class passes null as the CLR type and instead gives an element kind built from
            /// Constants.dictTowaryMarza. It is therefore saved with a null DimCLRType, unlike the
            /// other nine dimensions.
            /// </summary>
            public class JPK_MarzaTowary : JPK_template
            {
                public JPK_MarzaTowary() :
                    base(Definition.Guid, "JPK_MarzaTowary", 
                         "Procedura marży - towary używane, dzieła sztuki, przedmioty kolekcjonerskie i antyki",
                         null,
                         new CIdentifier(Constants.dictTowaryMarza)) 
                { }

                public static class Definition
                {
                    public static readonly Guid Guid = new Guid("{FBB1FB4B-42B7-4729-B98A-E41462BA4EB4}"); 
                }
            }
        }

        /// <summary>
        /// The constraint accepts any template subclass and reads only the base fields, so a new
        /// dimension needs just a subclass and a call from one of the Prepare methods.
        /// </summary>
        internal static IResult AddHmDimension<T>(T HmDimension) where T : Dimensions.JPK_template
        {
            CResult result = new CResult("AddHmDimension");
            bool exist;
            // The Guid alone decides existence, and symbol or name do not take part. For example,
            // on a second run of PrepareHmDimensions all six Guids are found, exist is true each
            // time, and Save is never called.
            result.CheckAndVerify(FDimensions.DimensionExists(new CIdentifier(HmDimension.Guid), out exist));
            if (!exist)
            {
                CClasificationDimension props = new CClasificationDimension();
                // The Id is built from the template Guid so that later existence checks and
                // removal by Guid find this same record.
                props.Id = new CIdentifier(HmDimension.Guid);
                props.Symbol = HmDimension.Symbol;
                props.Name = HmDimension.Name;
                props.DimCLRType = HmDimension.Type;
                props.DefaultValue = HmDimension.DefaultValue;
                props.DimActive = HmDimension.Active;
                props.DimVisible = HmDimension.Visible;
                props.ElementKind = HmDimension.ElementKind;
                result.CheckAndVerify(FDimensions.Save(props));
            }
            return result;
        }

        /// <summary>
        /// Adds the first group of six dimensions. The 2nd and 3rd methods add the remaining four,
        /// each through the same existence check.
        /// </summary>
        internal static IResult PrepareHmDimensions()
        {
            CResult result = new CResult("PrepareHmDimensions");

            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_PrzyczynaZwUstawa()));
            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_PrzyczynaZwDyrektywa()));
            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_PrzyczynaZwInna()));
            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_DataDopDoUzytku()));
            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_PrzebiegPojazdu()));
            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_LiczbaGodzinUzywania()));

            return result;
        }

        /// <summary>
        /// Covers the dimensions from all three Prepare methods. The list is in exact reverse order
        /// of how they are added, from JPK_MarzaTowary back to JPK_PrzyczynaZwUstawa.
        /// </summary>
        internal static IResult UnprepareHmDimensions()
        {
            CResult result = new CResult("UnprepareHmDimensions");

            List<Guid> dimGuids = new List<Guid>() { Dimensions.JPK_MarzaTowary.Definition.Guid,
                                                     Dimensions.JPK_MarzaTurystyka.Definition.Guid,
                                                     Dimensions.JPK_TransakcjaTrojstronna.Definition.Guid,
                                                     Dimensions.JPK_OkresFaKorygowanej.Definition.Guid,
                                                     Dimensions.JPK_LiczbaGodzinUzywania.Definition.Guid,
                                                     Dimensions.JPK_PrzebiegPojazdu.Definition.Guid,
                                                     Dimensions.JPK_DataDopDoUzytku.Definition.Guid,
                                                     Dimensions.JPK_PrzyczynaZwInna.Definition.Guid,
                                                     Dimensions.JPK_PrzyczynaZwDyrektywa.Definition.Guid,
                                                     Dimensions.JPK_PrzyczynaZwUstawa.Definition.Guid
            };

            // The removal result is merged with Add rather than CheckAndVerify, which the other
            // methods use.
            result.Add(RemoveHmDimensions(dimGuids));
            return result;
        }

        /// <summary>
        /// Converts the Guids to stored identifiers first, so only the dimensions that exist are
        /// passed on for removal.
        /// </summary>
        private static IResult RemoveHmDimensions(ICollection<Guid> dimensionsGuids)
        {
            CResult result = new CResult("RemoveHmDimension");
            IList<IIdentifier> dims;

            result.AddAndVerify(FDimensions.GetDimensionsIdsByGuids(dimensionsGuids, out dims));

            // Skips RemoveDimensions when the lookup gives null or an empty list. For example, if
            // no Prepare method has run yet, none of the ten Guids match and nothing is removed.
            if (dims != null && dims.Count > 0)
            {
                result.AddAndVerify(FDimensions.RemoveDimensions(dims));
            }

            return result;
        }

        /// <summary>
        /// Adds the JPK_OkresFaKorygowanej and JPK_TransakcjaTrojstronna dimensions, typed string
        /// and bool. It works on its own, without depending on PrepareHmDimensions.
        /// </summary>
        internal static IResult PrepareHmDimensions2nd()
        {
            CResult result = new CResult("PrepareHmDimensions2nd");

            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_OkresFaKorygowanej()));
            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_TransakcjaTrojstronna()));

            return result;
        }

        /// <summary>
        /// Adds the two margin-procedure dimensions: JPK_MarzaTurystyka as bool, and
        /// JPK_MarzaTowary, which uses an element kind instead of a CLR type.
        /// </summary>
        internal static IResult PrepareHmDimensions3rd()
        {
            CResult result = new CResult("PrepareHmDimensions3rd");

            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_MarzaTurystyka()));
            result.CheckAndVerify(AddHmDimension(new Dimensions.JPK_MarzaTowary()));

            return result;
        }
    }
}
