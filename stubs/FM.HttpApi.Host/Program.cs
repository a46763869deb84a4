// Stand-in for the FM HTTP API server: its start.
Zaltavan.FM.HttpApi.Host.FMServer.Build(args).Run();
