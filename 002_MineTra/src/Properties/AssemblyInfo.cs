// The other assembly attributes (product, company, copyright, description, version) are
// generated from the project file.

// log4net reads its configuration from the application's config file (the log4net section of
// App.config) when the first logger is requested.
[assembly: log4net.Config.XmlConfigurator(Watch = true)]
