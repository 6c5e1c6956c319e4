/*
 * Builds run-time classes for offer printouts: an offer class deriving from OfferLocalizableDTO
 * and an article class deriving from OfferArticleLocalizableDTO, each extended with string-named
 * properties supplied by print extensions. The constructor gathers each extension's extra fields
 * into two lists, ignoring names already present. The first call to GetArticleExtendedType or
 * GetOfferExtendedType emits the type through Reflection.Emit and caches it, so fields added after
 * that point never reach the built type. The offer type is emitted after the article type, since
 * its Articles property is a list of the article type. The Fill methods then let every extension
 * write values into instances of these types.
 */
using Contacts.BusinessLayer.DTOs.LocalizableDTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.Print;
using Contacts.Interfaces.Print.Offers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    /// <summary>
    /// Order has influence on property display order in print report.
    /// </summary>
    public class OfferPrintObjectsGenerator
    {
        /// <summary>
        /// Also used by the Fill methods, which hand every print object to each extension in
        /// enumeration order.
        /// </summary>
        private readonly IEnumerable<IOfferPrintExtension> printExtensions;

        #region ARTICLE EXTENDED PRINT OBJECT
        /// <summary>
        /// Static, unlike the other cached types, so the first generator in the process to build
        /// the article type fixes it for every instance.
        /// </summary>
        private static Type articleExtendedType;
        private Type listArticleExtendedType;
        private Type offerExtendedType;
        private List<Type> articleInterfaces = new List<Type>();
        /// <summary>
        /// Starts with one field, Extension1, so an extension field of that name is dropped as a
        /// duplicate.
        /// </summary>
        private List<ReportField> articleDynamicPropertiesData = new List<ReportField>()
        {
            new ReportField{ FieldName = "Extension1", DisplayName = "Pole1", FieldType = typeof(string) },
        };

        #endregion

        #region OFFER EXTENDED PRINT OBJECT
        private List<Type> offerInterfaces = new List<Type>();
        private List<ReportField> offerDynamicPropertiesData = new List<ReportField>();

        #endregion


        /// <summary>
        /// Offer fields and article fields go to separate lists, and a null field collection on an
        /// extension is skipped.
        /// </summary>
        public OfferPrintObjectsGenerator(IEnumerable<IOfferPrintExtension> printExtensions)
        {
            this.printExtensions = printExtensions;

            foreach (var extension in printExtensions)
            {
                if (extension.OfferExtraFields != null)
                {
                    foreach (var extraField in extension.OfferExtraFields)
                    {
                        AddOfferDynamicProperties(extraField);
                    }
                }

                if (extension.OfferArticleExtraFields != null)
                {
                    foreach (var extraField in extension.OfferArticleExtraFields)
                    {
                        AddArticleDynamicProperties(extraField);
                    }
                }
            }
        }

        private const string PrivateFieldPrefix = "m_";
        private const string GetterPrefix = "get_";
        private const string SetterPrefix = "set_";

        /// <summary>
        /// Adds each field whose FieldName is not yet listed; with duplicates the earlier field
        /// wins, and a null array is ignored.
        /// </summary>
        public void AddArticleDynamicProperties(params ReportField[] propertiesData)
        {
            if (propertiesData == null)
            {
                return;
            }

            foreach (var propertyData in propertiesData)
            {
                if (!articleDynamicPropertiesData.Any(d => d.FieldName.Equals(propertyData.FieldName)))
                {
                    articleDynamicPropertiesData.Add(propertyData);
                }
            }
        }

        /// <summary>
        /// Empties only the article field list, including the default Extension1 entry, and has no
        /// effect on an article type that is already cached.
        /// </summary>
        public void ClearDynamicProperties()
        {
            articleDynamicPropertiesData.Clear();
        }

        /// <summary>
        /// Built once from the fields listed at the time of the first call and then returned from
        /// the cache.
        /// </summary>
        public Type GetArticleExtendedType()
        {
            if (articleExtendedType == null)
            {
                articleExtendedType = CreateDynamicType("ArticleExtended", typeof(OfferArticleLocalizableDTO), articleDynamicPropertiesData, articleInterfaces.ToArray());
            }

            return articleExtendedType;
        }

        /// <summary>
        /// Wraps the article type in List&lt;&gt;, which creates the article type if it has not
        /// been built yet.
        /// </summary>
        public Type GetListArticleExtendedType()
        {
            if (listArticleExtendedType == null)
            {
                listArticleExtendedType = typeof(List<>).MakeGenericType(GetArticleExtendedType());
            }

            return listArticleExtendedType;
        }

        /// <summary>
        /// Same duplicate rule as for article fields: the first field with a given FieldName is
        /// kept.
        /// </summary>
        public void AddOfferDynamicProperties(params ReportField[] propertiesData)
        {
            if (propertiesData == null)
            {
                return;
            }

            foreach (var propertyData in propertiesData)
            {
                if (!offerDynamicPropertiesData.Any(d => d.FieldName.Equals(propertyData.FieldName)))
                {
                    offerDynamicPropertiesData.Add(propertyData);
                }
            }
        }



        /// <summary>
        /// Rozszerzony typ dziedziczący po klasie bazowej OfferLocalizableDTO.
        /// </summary>
        public Type GetOfferExtendedType()
        {
            if (offerExtendedType == null)
            {
                ReportField articlesProperty = new ReportField()
                {
                    FieldName = "Articles",
                    FieldType = GetListArticleExtendedType(),
                    DisplayName = "Artykuły"
                };

                // A copy, so Articles is not added to offerDynamicPropertiesData; it comes after
                // the extension fields, which matters because the order of properties sets the
                // display order in the report.
                var properties = new List<ReportField>(offerDynamicPropertiesData);
                properties.Add(articlesProperty);

                offerExtendedType = CreateDynamicType("OfferExtended", typeof(OfferLocalizableDTO), properties, offerInterfaces.ToArray());
            }

            return offerExtendedType;
        }

        /// <summary>
        /// Each call defines a new run-only dynamic assembly named after the executing assembly,
        /// with one public type that gets a public parameterless constructor and one property per
        /// field, in list order.
        /// </summary>
        public Type CreateDynamicType(string typeName, Type baseType, List<ReportField> dynamicPropertiesData, Type[] interfaces)
        {
            AssemblyName assemblyName = new AssemblyName(Assembly.GetExecutingAssembly().FullName);
            AppDomain thisDomain = AppDomain.CurrentDomain;
            AssemblyBuilder assembly = thisDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);
            ModuleBuilder module = assembly.DefineDynamicModule(GetType().Assembly.ToString());
            TypeBuilder tb = module.DefineType(typeName, TypeAttributes.Public, baseType, interfaces);
            tb.DefineDefaultConstructor(System.Reflection.MethodAttributes.Public);
            foreach (var propertyData in dynamicPropertiesData)
            {
                AddDynamicProperty(propertyData, tb);
            }

            // Finishes the type; after this point no more members can be added to it.
            return tb.CreateType();
        }

        private void AddDynamicProperty(ReportField propertyData, TypeBuilder typeBuilder)
        {
            // Backing field named "m_" plus the field name, for example m_Extension1.
            FieldBuilder privateField = typeBuilder.DefineField(PrivateFieldPrefix + propertyData.FieldName, propertyData.FieldType, FieldAttributes.Private);
            PropertyBuilder propertyBuilder = typeBuilder.DefineProperty(propertyData.FieldName, PropertyAttributes.HasDefault, propertyData.FieldType, null);
            // Combined bitwise, these access flags come to Public alone (6 | 2 | 4 = 6); HideBySig
            // and SpecialName mark the methods as property accessors.
            MethodAttributes getSetAttr = MethodAttributes.Public | MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig | MethodAttributes.SpecialName;

            // Getter IL pushes this, loads the backing field and returns it.
            MethodBuilder getMethdBldr = typeBuilder.DefineMethod(GetterPrefix + propertyData.FieldName, getSetAttr, propertyData.FieldType, Type.EmptyTypes);
            ILGenerator getIl = getMethdBldr.GetILGenerator();
            getIl.Emit(OpCodes.Ldarg_0);
            getIl.Emit(OpCodes.Ldfld, privateField);
            getIl.Emit(OpCodes.Ret);

            // Setter IL pushes this and the incoming value, then stores the value into the backing
            // field.
            MethodBuilder setMethBldr = typeBuilder.DefineMethod(SetterPrefix + propertyData.FieldName, getSetAttr, null, new[] { propertyData.FieldType });
            ILGenerator setIl = setMethBldr.GetILGenerator();
            setIl.Emit(OpCodes.Ldarg_0);
            setIl.Emit(OpCodes.Ldarg_1);
            setIl.Emit(OpCodes.Stfld, privateField);
            setIl.Emit(OpCodes.Ret);

            propertyBuilder.SetGetMethod(getMethdBldr);
            propertyBuilder.SetSetMethod(setMethBldr);

            // A non-empty DisplayName becomes a [DisplayName] attribute, so Extension1 gets
            // [DisplayName("Pole1")].
            if (!string.IsNullOrEmpty(propertyData.DisplayName))
            {
                var memberAttributesBuilder = new CustomAttributeBuilder(typeof(DisplayNameAttribute).GetConstructor(new[] { typeof(string) }), new object[] { propertyData.DisplayName });
                propertyBuilder.SetCustomAttribute(memberAttributesBuilder);
            }
        }

        public void FillOfferArticlePrintObject(object articlePrintObject, OfferArticle offerArticle)
        {
            if (printExtensions != null)
            {
                foreach (var extension in printExtensions)
                {
                    // The dynamic cast moves the choice of overload to run time, where the
                    // object's actual type is the generated class.
                    extension.FillOfferArticlePrintObject((dynamic)articlePrintObject, offerArticle);
                }
            }
        }

        public void FillOfferPrintObject(object offerPrintObject, Offer offer)
        {
            if (printExtensions != null)
            {
                foreach (var extension in printExtensions)
                {
                    extension.FillOfferPrintObject((dynamic)offerPrintObject, offer);
                }
            }
        }
    }
}
