// Namespaces that the controls import and take nothing from.
namespace Garretor.Exceptions { }
namespace Garretor.Time { }
namespace Garretor.Extensions.Windows.Forms { }
