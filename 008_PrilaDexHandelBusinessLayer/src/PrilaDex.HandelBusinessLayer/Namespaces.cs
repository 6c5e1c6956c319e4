// Namespaces of the business layer that its files import without using any of their types.
namespace PrilaDex.HandelBusinessLayer.Common { }
namespace PrilaDex.HandelBusinessLayer.Keys { }
namespace PrilaDex.HandelBusinessLayer.Validation.Attributes { }
namespace PrilaDex.HandelBusinessLayer.Validation.Etc { }
namespace PrilaDex.HandelBusinessLayer.Dto.WebService { }
namespace PrilaDex.HandelBusinessLayer.Entities.Products.Sets { }
namespace PrilaDex.HandelBusinessLayer.Entities.ExternalFormata { }
namespace PrilaDex.HandelBusinessLayer.Entities.GTAX { }
namespace PrilaDex.HandelBusinessLayer.Entities.JPK { }
namespace PrilaDex.HandelBusinessLayer.Entities.Fk { }
namespace PrilaDex.HandelBusinessLayer.Entities.Registers { }
namespace PrilaDex.HandelBusinessLayer.Entities.Settlements { }
namespace PrilaDex.Handel.BusinessLayer.ValidationRules { }

// Platform namespaces that the files import without using any of their types (an empty namespace is not seen across
// assemblies, so they are declared here).
namespace PrilaDex.Common.CollectionMessageQueue { }
namespace PrilaDex.Common.BusinessLogic { }
namespace PrilaDex.Common.RESTClient.Attributes { }
namespace PrilaDex.App.Interfaces.Context { }
namespace PrilaDex.Users.Interfaces { }
