namespace Pub_Control { }
namespace MODEL { }
namespace DBUtility.Properties { }
