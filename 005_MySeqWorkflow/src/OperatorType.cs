/*
 * Arithmetic operations a calculator step can choose; None is 0, so it is the default value.
 */
namespace MySeqWorkflow
{
    public enum OperatorType
    {
        None,
        Add,
        Subtract,
        Multiply,
        Divide
    }
}
