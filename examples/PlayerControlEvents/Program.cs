// Example: a host of the player control's events. Mono cannot host the ActiveX control, so this
// program plays the control's part: it makes the multicaster on the control, as CreateSink does,
// and hands it the notifications read from standard input, one a line, by name with their values,
// e.g. "MIMEVELClientPlayStateChange 3" (a last string value takes the rest of the line).
using System;
using System.Linq;
using System.Reflection;
using AxBeltaFen;

static class Program
{
    static void Main()
    {
        AxMIMEVELPlayerAX control = new AxMIMEVELPlayerAX();
        control.MIMEVELClientPlayFinished += Print;
        control.MIMEVELClientPlayStateChange += Print;
        control.MIMEVELClientBufferStateChange += Print;
        control.MIMEVELClientMouseMove += Print;
        control.MIMEVELClientLButtonDown += Print;
        control.MIMEVELClientLButtonDblClk += Print;
        control.MIMEVELClientMouseHover += Print;
        control.MIMEVELClientMouseLeave += Print;
        control.MIMEVELClientMIMEVELEvent += Print;
        control.UDRMUGDownState += Print;
        control.UDRMUGDownloadProgress += Print;
        control.UDRMUGNITState += Print;

        AxMIMEVELPlayerAXEventMulticaster multicaster = new AxMIMEVELPlayerAXEventMulticaster(control);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            MethodInfo notification = typeof(AxMIMEVELPlayerAXEventMulticaster).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (notification == null)
            {
                Console.WriteLine("no notification named \"" + words[0] + "\": skipped");
                continue;
            }
            ParameterInfo[] parameters = notification.GetParameters();
            string[] values = words.Length > 1 ? words[1].Split(new[] { ' ' }, parameters.Length) : new string[0];
            int number;
            if (values.Length != parameters.Length
                || parameters.Any(p => p.ParameterType == typeof(int) && !int.TryParse(values[p.Position], out number)))
            {
                Console.WriteLine(words[0] + " takes " + string.Join(", ", parameters.Select(p => p.ParameterType.Name + " " + p.Name)) + ": skipped");
                continue;
            }
            notification.Invoke(multicaster, parameters.Select(p => p.ParameterType == typeof(int) ? (object)int.Parse(values[p.Position]) : values[p.Position]).ToArray());
        }
    }

    static void Print(object sender, object e)
    {
        string name = e.GetType().Name.Replace("_DUDRMPlayerAXEvents_", "");
        Console.WriteLine(name.Substring(0, name.Length - "Event".Length) + " from " + sender.GetType().Name + ": "
            + string.Join(", ", e.GetType().GetFields().Select(f => f.Name + "=" + f.GetValue(e))));
    }
}
