/*
 * Declares an internal LitJson enum of five condition values.
 */
namespace LitJson
{
	enum Condition
	{
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}
}
