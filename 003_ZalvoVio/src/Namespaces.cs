// Namespaces that the models and RegistroBll import and that hold no type of their own.
namespace ZalvoVio.persistence { }
namespace ZalvoVio.typeSped { }
