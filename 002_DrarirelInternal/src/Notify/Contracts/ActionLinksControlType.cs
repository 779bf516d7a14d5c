/*
 * Names six input control kinds, numbered 0 to 5 by their declaration order.
 */
namespace Drarirel.Internal.Notify.Contracts
{
    public enum ActionLinksControlType
    {
        TextBox,
        DatePicker,
        TimePicker,
        ComboBox,
        CheckBox,
        TextArea
    }
}
