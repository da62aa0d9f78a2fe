// Arm7.global: MainForm imports this namespace (using Arm7.global;) and uses nothing from it.
namespace Arm7.global
{
}
