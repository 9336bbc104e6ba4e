-- Sample rows for trying the programs: the shared data source of new dashboards (BISISTEMA row 1)
-- and one stored dashboard. Load after BI.sql: sqlite3 bi.db < database/exemplo.sql
INSERT INTO BISISTEMA (ID, DATASOURCE) VALUES (1, '<Dashboard><Title Text=""/><Items/></Dashboard>');
INSERT INTO BIDASHBOARDS (IDDASHBOARD, DESCRICAOTITULO, ARQUIVO) VALUES (1, 'Vendas',
  '<Dashboard><Title Text="Vendas"/><Parameters><Parameter Name="Ano" Value="2025"/></Parameters><Items><Grid ComponentName="gridVendas"/><Chart ComponentName="chartRegioes"/></Items></Dashboard>');
