// Declares the WinStart.Properties namespace that CalcSelectDialog.Designer.cs imports.
namespace WinStart.Properties
{
}
