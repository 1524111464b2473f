/*
 * Stand-in for the Windows Workflow Foundation 4 engine (System.Activities), which Mono lacks. It
 * holds only what this project's code and .g.xaml files use. An activity whose body was loaded from
 * XAML runs that body in a scope of its own arguments; built-in activities run in their parent's
 * scope and add their variables to it. Arguments written as [expression] are evaluated over the
 * names in scope by DynamicExpresso; any other argument text is a literal. Mono's XAML reader only
 * resolves a closed generic element whose type it has met as a member's type, so the .g.xaml files
 * write variables, Assign and the switches untyped: a variable takes the type of its value, and an
 * untyped argument is written as an attribute, [expression] or literal, made by ArgumentConverter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Markup;
using DynamicExpresso;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/netfx/2009/xaml/activities", "System.Activities")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/netfx/2009/xaml/activities", "System.Activities.Statements")]

namespace System.Activities
{
    [ContentProperty("Implementation")]
    public class Activity
    {
        public Activity Implementation { get; set; }

        internal static IEnumerable<PropertyInfo> ArgumentProperties(Type type, Type direction)
        {
            return type.GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == direction);
        }

        /// <summary>Binds the in-arguments from the parent scope and hands the out-arguments back to it.</summary>
        internal virtual void Run(Scope scope)
        {
            var inputs = new Dictionary<string, object>();
            foreach (var property in ArgumentProperties(GetType(), typeof(InArgument<>)))
            {
                var argument = (Argument)property.GetValue(this);
                if (argument != null)
                {
                    inputs[property.Name] = argument.Evaluate(scope);
                }
            }
            var outputs = Invoke(inputs, scope.Resume);
            foreach (var property in ArgumentProperties(GetType(), typeof(OutArgument<>)))
            {
                var argument = (Argument)property.GetValue(this);
                if (argument != null)
                {
                    scope.Set(argument.Target, outputs[property.Name]);
                }
            }
        }

        /// <summary>Runs the body with the given inputs; an input that is no in-argument is refused.</summary>
        internal IDictionary<string, object> Invoke(IDictionary<string, object> inputs, Func<string, object> resume)
        {
            var scope = new Scope(null, resume, GetType().Assembly);
            var declared = ArgumentProperties(GetType(), typeof(InArgument<>)).Select(p => p.Name).ToList();
            var unknown = inputs.Keys.Except(declared).ToList();
            if (unknown.Count > 0)
            {
                throw new ArgumentException("The values provided for the root activity's arguments did not satisfy the root activity's requirements: '" + string.Join("', '", unknown) + "' is not an argument of " + GetType().Name + ".", "inputs");
            }
            var outArguments = ArgumentProperties(GetType(), typeof(OutArgument<>)).ToList();
            foreach (var property in ArgumentProperties(GetType(), typeof(InArgument<>)).Concat(outArguments))
            {
                object value;
                scope.Declare(property.Name, property.PropertyType.GetGenericArguments()[0], declared.Contains(property.Name) && inputs.TryGetValue(property.Name, out value) ? value : null);
            }
            Implementation?.Run(scope);
            return outArguments.ToDictionary(p => p.Name, p => scope.Get(p.Name));
        }
    }

    public abstract class Argument
    {
        /// <summary>The argument's text: [expression] or a literal.</summary>
        public string Expression { get; set; }

        internal abstract Type Type { get; }

        internal string Target => Expression.Trim().TrimStart('[').TrimEnd(']').Trim();

        internal object Evaluate(Scope scope)
        {
            string text = Expression.Trim();
            if (text.StartsWith("[") && text.EndsWith("]"))
            {
                return scope.Evaluate(Target, Type);
            }
            return Type == typeof(string) || Type == typeof(object) ? Expression : TypeDescriptor.GetConverter(Type).ConvertFromInvariantString(text);
        }

        /// <summary>The value's text, which a switch matches against its cases' x:Key.</summary>
        internal string EvaluateKey(Scope scope)
        {
            return Convert.ToString(Evaluate(scope), Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Makes an untyped argument from attribute text.</summary>
    internal sealed class ArgumentConverter<TArgument> : TypeConverter where TArgument : Argument, new()
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, Globalization.CultureInfo culture, object value)
        {
            return new TArgument { Expression = (string)value };
        }
    }

    [TypeConverter(typeof(ArgumentConverter<InArgument<object>>))]
    public abstract class InArgument : Argument
    {
    }

    [TypeConverter(typeof(ArgumentConverter<OutArgument<object>>))]
    public abstract class OutArgument : Argument
    {
    }

    [ContentProperty("Expression")]
    public sealed class InArgument<T> : InArgument
    {
        internal override Type Type => typeof(T);

        public T Get(ActivityContext context)
        {
            return (T)context.Values[this];
        }
    }

    [ContentProperty("Expression")]
    public sealed class OutArgument<T> : OutArgument
    {
        internal override Type Type => typeof(T);

        public void Set(ActivityContext context, T value)
        {
            context.Values[this] = value;
        }
    }

    public sealed class Variable
    {
        public string Name { get; set; }
    }

    /// <summary>Names visible to expressions: variables and arguments, inner ones first.</summary>
    internal sealed class Scope
    {
        private readonly Scope parent;
        private readonly Assembly local;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        internal readonly Func<string, object> Resume;

        internal Scope(Scope parent, Func<string, object> resume, Assembly local)
        {
            this.parent = parent;
            this.Resume = resume;
            this.local = local;
        }

        internal Scope With(IEnumerable<Variable> variables)
        {
            var scope = new Scope(this, Resume, local);
            foreach (var variable in variables)
            {
                scope.Declare(variable.Name, null, null);
            }
            return scope;
        }

        internal void Declare(string name, Type type, object value)
        {
            types[name] = type;
            values[name] = value ?? (type != null && type.IsValueType ? Activator.CreateInstance(type) : null);
        }

        private Scope Owner(string name)
        {
            for (var scope = this; scope != null; scope = scope.parent)
            {
                if (scope.types.ContainsKey(name))
                {
                    return scope;
                }
            }
            throw new InvalidOperationException("'" + name + "' is no variable or argument in scope.");
        }

        internal object Get(string name)
        {
            return Owner(name).values[name];
        }

        internal void Set(string name, object value)
        {
            Owner(name).values[name] = value;
        }

        /// <summary>The enums of the workflow's own assembly may be named in expressions.</summary>
        internal object Evaluate(string expression, Type type)
        {
            var interpreter = new Interpreter().Reference(typeof(Enum));
            foreach (var enumType in local.GetExportedTypes().Where(t => t.IsEnum))
            {
                interpreter.Reference(enumType);
            }
            var named = new HashSet<string>();
            for (var scope = this; scope != null; scope = scope.parent)
            {
                foreach (var name in scope.types.Keys.Where(named.Add))
                {
                    var value = scope.values[name];
                    interpreter.SetVariable(name, value, scope.types[name] ?? value?.GetType() ?? typeof(object));
                }
            }
            return interpreter.Eval(expression, type);
        }
    }

    public class ActivityContext
    {
        internal readonly Dictionary<Argument, object> Values = new Dictionary<Argument, object>();

        public T GetValue<T>(InArgument<T> argument)
        {
            return argument.Get(this);
        }

        /// <summary>Evaluates the activity's in-arguments, runs it, and writes its bound out-arguments back.</summary>
        internal void Run(Activity activity, Scope scope, Action execute)
        {
            foreach (var property in Activity.ArgumentProperties(activity.GetType(), typeof(InArgument<>)))
            {
                var argument = (Argument)property.GetValue(activity);
                if (argument != null)
                {
                    Values[argument] = argument.Evaluate(scope);
                }
            }
            execute();
            foreach (var property in Activity.ArgumentProperties(activity.GetType(), typeof(OutArgument<>)))
            {
                var argument = (Argument)property.GetValue(activity);
                object value;
                if (argument?.Expression != null && Values.TryGetValue(argument, out value))
                {
                    scope.Set(argument.Target, value);
                }
            }
        }
    }

    public sealed class CodeActivityContext : ActivityContext
    {
    }

    public sealed class NativeActivityContext : ActivityContext
    {
        internal Bookmark Bookmark;
        internal BookmarkCallback Callback;

        public Bookmark CreateBookmark(string name, BookmarkCallback callback)
        {
            Bookmark = new Bookmark(name);
            Callback = callback;
            return Bookmark;
        }
    }

    public sealed class Bookmark
    {
        public Bookmark(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public delegate void BookmarkCallback(NativeActivityContext context, Bookmark bookmark, object value);

    public abstract class CodeActivity : Activity
    {
        protected abstract void Execute(CodeActivityContext context);

        internal override void Run(Scope scope)
        {
            var context = new CodeActivityContext();
            context.Run(this, scope, () => Execute(context));
        }
    }

    public abstract class NativeActivity : Activity
    {
        protected abstract void Execute(NativeActivityContext context);

        protected virtual bool CanInduceIdle => false;

        /// <summary>A bookmark made by Execute is waited on, and its callback runs with the resumed value.</summary>
        internal override void Run(Scope scope)
        {
            var context = new NativeActivityContext();
            context.Run(this, scope, () =>
            {
                Execute(context);
                if (context.Bookmark != null)
                {
                    if (!CanInduceIdle)
                    {
                        throw new InvalidOperationException(GetType().Name + " creates a bookmark but cannot induce idle.");
                    }
                    context.Callback(context, context.Bookmark, scope.Resume(context.Bookmark.Name));
                }
            });
        }
    }

    public abstract class NativeActivity<TResult> : NativeActivity
    {
        public OutArgument<TResult> Result { get; set; } = new OutArgument<TResult>();
    }
}
