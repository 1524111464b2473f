/*
 * Workflow step that evaluates its Text argument at run time and shows the resulting string in a
 * message box.
 */
namespace MySeqWorkflow
{
    using System.Activities;
    using System.Windows;

    public sealed class ShowWindow : CodeActivity
    {
        private InArgument<string> textArgument;

        // Define an activity input argument of type string
        public InArgument<string> Text { get => textArgument; set => textArgument = value; }
        
        protected override void Execute(CodeActivityContext context)
        {
            // Obtain the runtime value of the Text input argument
            string text = context.GetValue(this.Text);

            // MessageBox.Show is modal, so Execute returns only after the user closes the box.
            MessageBox.Show(text);
        }
    }
}
