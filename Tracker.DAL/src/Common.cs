// Namespace Tracker.Common: named by using directives of the data layer; nothing of it is used.
namespace Tracker.Common
{
}
